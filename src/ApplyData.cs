/*
 * Holds one application's data as public fields with no behaviour and no checks. String fields
 * start null and dQuan starts at 0 until a caller assigns them.
 */
namespace module30.cscomm {
    using System;
    
    
    public class ApplyData {
        
        public System.String strApplierID;
        
        public System.String strApplierName;
        
        public System.String strOrgID;
        
        public System.String strHsCode;
        
        public System.String strCiqID;
        
        public System.String strGoodsName;
        
        /// <summary>
        /// The only numeric field; as a double it allows fractional quantities.
        /// </summary>
        public System.Double dQuan;
        
        public System.String strUnitID;
        
        public System.String strProdCounID;
        
        public System.String strFrgnCorp;
        
        public System.String strIsGene;
        
        public System.String strIsSpanCoun;
        
        /// <summary>
        /// dtImp and dtExp hold dates as strings, so format checking is left to whoever fills or
        /// reads them.
        /// </summary>
        public System.String dtImp;
        
        public System.String dtExp;
        
        public System.String strExptCounID;
        
        public System.String strImptPortID;
        
        public System.String strProdCorpNM;
        
        public System.String strSpanPortID;
        
        public System.String strTargetAreaID;
        
        public System.String strTradeModeID;
        
        public System.String strLoadModeID;
        
        public System.String strTransLine;
        
        public System.String strPurpID;
        
        public System.String strExptPortID;
        
        public System.String strAttStateID;
        
        public System.String strIsolCorp;
        
        public System.String strFax;
        
        public System.String strTransModeID;
    }
}
