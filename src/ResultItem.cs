/*
 * Carries one OneResp entry parsed by AnswerResult, one string per child element it recognizes.
 */
namespace module30.cscomm {
    using System;
    
    
    public class ResultItem {
        
        public System.String strApplyCiqID = "";
        
        public System.String strStateID = "";
        
        public System.String strOrgID = "";
        
        public System.String strDenyReason = "";

        /// <summary>
        /// The four fields above start as ""; this field and those below stay null unless the reply
        /// has the matching element.
        /// </summary>
        public System.String dtSubmit;

        public System.String strRatifyQuan;
        
        public System.String strValidDateFrom;
        
        public System.String strValidDateTo;
        
        public System.String strSpanOrg_id;
        
        public System.String strQuartReq;
        
        public System.String strVerifyFlag;
        
        public System.String strLicenid;
    }
}
