/*
 * Drives APQCLCommCls and the web reference against an in-process ServiceStub started once by the
 * static constructor. All tests share the stub's memory, so applications added by one test stay
 * for the others. Tests therefore look results up by the ID that Apply returns rather than
 * expecting fixed numbers. The appliers, passwords and security string expected here must be in
 * the data.xml the stub loads.
 */
namespace module30.cscomm.Tests {
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using module30.cscomm;
    using module30.cscomm.Stubs;
    using Xunit;
    
    
    // Tests of the library's calls, through APQCLCommCls and WebRefManager, against the stand-in server on service.ini's address.
    public class CommTests {
        
        static CommTests() {
            ServiceStub.Start(new Uri(WebRefManager.GetWebRef().Url).GetLeftPart(UriPartial.Authority) + "/");
        }
        
        /// <summary>
        /// Sends an application for the given applier with fixed org, goods and quantity, and
        /// returns AnswerApply's answer.
        /// </summary>
        private static System.String Apply(System.String applierID) {
            ApplyData apply = new ApplyData();
            apply.strApplierID = applierID;
            apply.strOrgID = "ORG1";
            apply.strGoodsName = "apples";
            apply.dQuan = 12.5;
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(ApplyData)).Serialize(writer, apply);
            return APQCLCommCls.AnswerApply(writer.ToString());
        }
        
        [Fact]
        public void ApplyNumbersApplicationsOfKnownAppliers() {
            // Only the step of one between consecutive numbers is checked, because other tests
            // also draw from the stub's counter. The stub answers nil for the unknown X999, and
            // AnswerApply returns "" for it.
            System.Int32 first = System.Int32.Parse(Apply("A001"));
            Assert.Equal((first + 1).ToString(), Apply("A002"));
            Assert.Equal("", Apply("X999"));
        }
        
        [Fact]
        public void AuditedFieldsComeBackInTheResult() {
            System.String id = Apply("A001");
            // The stub leaves fields absent from the audit unset, while the empty denyresn is
            // stored as "".
            Assert.Equal("1", APQCLCommCls.auditingApply("<Audit><SeqId>" + id + "</SeqId><State>2</State><denyresn></denyresn><ratifyquan>10</ratifyquan><licenid>L-7</licenid></Audit>"));
            // The ID filter narrows A001's applications, which other tests also add, to the one
            // just made.
            ResultItem item = Assert.Single(APQCLCommCls.AnswerResult("A001", "pw-east", id));
            Assert.Equal(id, item.strApplyCiqID);
            Assert.Equal("2", item.strStateID);
            Assert.Equal("ORG1", item.strOrgID);
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), item.dtSubmit);
            Assert.Equal("10", item.strRatifyQuan);
            Assert.Equal("L-7", item.strLicenid);
            Assert.Equal("", item.strDenyReason);
            // With a wrong password, the stub returns an empty Resps element and AnswerResult
            // gives null.
            Assert.Null(APQCLCommCls.AnswerResult("A001", "wrong", id));
        }
        
        [Fact]
        public void AuditOfNoApplicationIsRefused() {
            Assert.Equal("0", APQCLCommCls.auditingApply("<Audit><SeqId>999999</SeqId><State>2</State></Audit>"));
        }
        
        [Fact]
        public void DestroyNeedsTheApplierPassword() {
            System.String id = Apply("A002");
            Assert.Equal("0", APQCLCommCls.destroyApply(id, "A002", "wrong"));
            Assert.Single(APQCLCommCls.AnswerResult("A002", "pw-west", id));
            Assert.Equal("1", APQCLCommCls.destroyApply(id, "A002", "pw-west"));
            Assert.Null(APQCLCommCls.AnswerResult("A002", "pw-west", id));
        }
        
        [Fact]
        public void UpdateCodeSendsNewerEntries() {
            // Entries above version 1 come back under a root tagged with the highest version sent.
            // Asking from 3 finds none, so the stub answers nil and updateCode returns "".
            System.String codes = APQCLCommCls.updateCode("1");
            Assert.Contains("<Codes version=\"3\">", codes);
            Assert.DoesNotContain("version=\"1\"", codes);
            Assert.Contains("code version=\"2\"", codes);
            Assert.Equal("", APQCLCommCls.updateCode("3"));
        }
        
        [Fact]
        public void StateByIDNeedsTheSecurityString() {
            System.String id = Apply("A001");
            // A new application starts in state "0". A wrong security string makes the stub answer
            // nil, and the web reference returns it as null.
            Assert.Equal("0", WebRefManager.GetWebRef().queryStateByID(id, "sec-2026"));
            Assert.Null(WebRefManager.GetWebRef().queryStateByID(id, "wrong"));
        }
        
        [Fact]
        public void PasswordsByNameAndByID() {
            Assert.Equal("pw-east", WebRefManager.GetWebRef().queryPwdByNM("East Trading", "sec-2026"));
            Assert.Equal("pw-west", WebRefManager.GetWebRef().queryPwdByID("A002", "sec-2026"));
            Assert.Null(WebRefManager.GetWebRef().queryPwdByNM("Nobody", "sec-2026"));
            Assert.Null(WebRefManager.GetWebRef().queryPwdByID("A009", "sec-2026"));
        }
    }
}
