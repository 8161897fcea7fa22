/*
 * Wraps two SOAP client proxies in static methods, so callers swap plain strings with the remote
 * services. WebRefManager builds both proxies once, when the class is first used, and every call
 * then shares those two instances. Most methods pass their arguments straight through. AnswerApply
 * and updateCode turn a null reply into an empty string. AnswerResult parses its XML reply into
 * ResultItem objects.
 */
namespace module30.cscomm {
    using System;
    using module30.cscomm.WebRef;
    using module30.cscomm.WebAudRef;
    
    
    public class APQCLCommCls {
        
        /// <summary>
        /// Built by the static initializer on first use; if building fails, the class throws
        /// TypeInitializationException on every later use.
        /// </summary>
        private static module30.cscomm.WebRef.EntryPointService service = WebRefManager.GetWebRef();

        private static ApplyAuditingServiceService audservice = WebRefManager.GetAudApplyWebRef();
        
        public APQCLCommCls() {
        }
        
        /// <summary>
        /// Sends the string to answerClient and maps a null reply to an empty string, so callers
        /// need no null check.
        /// </summary>
        public static System.String AnswerApply(System.String strSendString) {
            System.String strAppState = service.answerClient(strSendString);
            if (strAppState==null)
                strAppState = "";
            return strAppState;
        }

        public static System.String updateCode(String version) {
            System.String codes = service.updateCode(version);
            if (codes==null)
                codes = "";
            return codes;
        }
        
        /// <summary>
        /// The remote call gets applier ID, then apply ID, then password, which is not this
        /// method's own parameter order.
        /// </summary>
        private static string GetResultStr(System.String strApplierID, System.String strPassWord, System.String strApplyCiqID) {
            return service.ApplyAnswerResult(strApplierID, strApplyCiqID, strPassWord);
        }

        /// <summary>
        /// Unlike AnswerApply, this method and auditingApply return the proxy's reply as it is,
        /// null included.
        /// </summary>
        public static System.String destroyApply(System.String applyTblSeqID, System.String userid, System.String password) {
            return service.destroyApply(applyTblSeqID, userid, password);
        }

        public static String auditingApply(String strAudApply) {
            return audservice.auditingApply(strAudApply);
        }
        
        public static ResultItem[] AnswerResult(System.String strApplierID, System.String strPassWord, System.String strApplyCiqID) {
            System.String strResult = GetResultStr(strApplierID, strPassWord, strApplyCiqID);
            System.Xml.XmlDocument newXmlDoc = (new System.Xml.XmlDocument());
            // Clearing XmlResolver before loading means no external DTD or entity named in the
            // reply is fetched.
            newXmlDoc.XmlResolver = null;
            newXmlDoc.LoadXml(strResult);
            System.Xml.XmlNodeList nodeList = newXmlDoc.GetElementsByTagName("OneResp");
            // This check covers the whole document. No SeqId anywhere returns null rather than an
            // empty array. One SeqId anywhere gives every OneResp an item, and entries without
            // their own SeqId keep strApplyCiqID as "".
            if (newXmlDoc.GetElementsByTagName("SeqId").Count == 0)
                return null;
            ResultItem[] result = new ResultItem[nodeList.Count];
            System.Int32 index = 0;
            while (index < nodeList.Count) {
                result[index] = (new ResultItem());
		        
                // Walks only the direct children of this OneResp. Non-element nodes are skipped,
                // names match case-sensitively, and a repeated tag keeps its last value. Example:
                // <OneResp><SeqId>7</SeqId><State>2</State></OneResp> gives strApplyCiqID "7",
                // strStateID "2", strOrgID and strDenyReason "", and null for the rest.
                System.Collections.IEnumerator myEnum = nodeList[index].GetEnumerator();
                while (myEnum.MoveNext()) {
                    System.Xml.XmlNode node = ((System.Xml.XmlNode)(myEnum.Current));
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("SeqId")))
                        result[index].strApplyCiqID = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("State")))
                        result[index].strStateID = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("Org")))
                        result[index].strOrgID = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("Date")))
                        result[index].dtSubmit = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("denyresn")))
                        result[index].strDenyReason = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("ratifyquan")))
                        result[index].strRatifyQuan = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("validdatefrom")))
                        result[index].strValidDateFrom = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("validdateto")))
                        result[index].strValidDateTo = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("spanorg_id")))
                        result[index].strSpanOrg_id = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("quartreq")))
                        result[index].strQuartReq = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("verifyflag")))
                        result[index].strVerifyFlag = node.InnerText;
                    if ((node.NodeType == System.Xml.XmlNodeType.Element) && (node.Name == ("licenid")))
                        result[index].strLicenid = node.InnerText;
                }
                index = (index + 1);
            }
            return result;
        }
    }
}
