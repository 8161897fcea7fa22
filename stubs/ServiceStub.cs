// Stand-in for the EntryPoint and ApplyAuditing SOAP web services, which can't be had here:
// one HttpListener answers both paths with the calls that the library makes, from data.xml
// and from the applications that it keeps in memory.
namespace module30.cscomm.Stubs {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml;
    
    
    public class ServiceStub {
        
        private const System.String Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        
        private const System.String Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        
        private static readonly System.String[] auditFields = {"State", "denyresn", "ratifyquan", "validdatefrom", "validdateto", "spanorg_id", "quartreq", "verifyflag", "licenid"};
        
        private static XmlDocument data = new XmlDocument();
        
        // each application with the ID of its applier, in the order they arrived
        private static List<KeyValuePair<System.String, XmlElement>> apps = new List<KeyValuePair<System.String, XmlElement>>();
        
        private static System.Int32 lastSeqId = 0;
        
        public static void Main(System.String[] args) {
            System.String prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8090/";
            Start(prefix);
            Console.WriteLine("serving on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
        
        public static void Start(System.String prefix) {
            data.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread thread = new Thread(() => { while (true) Serve(listener.GetContext()); });
            thread.IsBackground = true;
            thread.Start();
        }
        
        private static void Serve(HttpListenerContext context) {
            XmlElement call = null;
            System.String answer = null;
            System.String fault = null;
            try {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                foreach (XmlNode node in request.GetElementsByTagName("Body", Soap)[0].ChildNodes)
                    if (call == null && node is XmlElement)
                        call = (XmlElement)node;
                List<System.String> args = new List<System.String>();
                foreach (XmlNode node in call.ChildNodes)
                    if (node is XmlElement)
                        args.Add(node.InnerText);
                answer = Call(call.LocalName, args.ToArray());
            }
            catch (Exception ex) {
                fault = ex.Message;
                context.Response.StatusCode = 500;
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            using (XmlWriter w = XmlWriter.Create(context.Response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) })) {
                w.WriteStartElement("soap", "Envelope", Soap);
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteAttributeString("xmlns", "xsi", null, Xsi);
                w.WriteStartElement("soap", "Body", Soap);
                if (fault != null) {
                    w.WriteStartElement("soap", "Fault", Soap);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", fault);
                    w.WriteEndElement();
                }
                else {
                    w.WriteStartElement("ns1", call.LocalName + "Response", call.NamespaceURI);
                    w.WriteStartElement(call.LocalName + "Return");
                    if (answer == null)
                        w.WriteAttributeString("xsi", "nil", Xsi, "true");
                    else {
                        w.WriteAttributeString("xsi", "type", Xsi, "xsd:string");
                        w.WriteString(answer);
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            context.Response.Close();
        }
        
        private static System.String Call(System.String method, System.String[] args) {
            switch (method) {
                case "answerClient":
                    return AnswerClient(args[0]);
                case "ApplyAnswerResult":
                    return ApplyAnswerResult(args[0], args[1], args[2]);
                case "destroyApply":
                    return DestroyApply(args[0], args[1], args[2]);
                case "auditingApply":
                    return AuditingApply(args[0]);
                case "updateCode":
                    return UpdateCode(args[0]);
                case "queryStateByID":
                    return QueryStateByID(args[0], args[1]);
                case "queryPwdByNM":
                    return Secure(args[1], Password(Applier("name", args[0])));
                case "queryPwdByID":
                    return Secure(args[1], Password(Applier("id", args[0])));
            }
            throw new ArgumentException("no such call: " + method);
        }
        
        private static System.String AnswerClient(System.String s) {
            XmlElement apply = Parse(s);
            System.String applierID = apply == null ? null : Text(apply, "strApplierID");
            if (Applier("id", applierID) == null)
                return null;
            XmlElement app = data.CreateElement("OneResp");
            Set(app, "SeqId", (++lastSeqId).ToString());
            Set(app, "State", "0");
            Set(app, "Org", Text(apply, "strOrgID"));
            Set(app, "Date", DateTime.Today.ToString("yyyy-MM-dd"));
            apps.Add(new KeyValuePair<System.String, XmlElement>(applierID, app));
            return lastSeqId.ToString();
        }
        
        private static System.String ApplyAnswerResult(System.String applierID, System.String applyCiqID, System.String password) {
            XmlElement resps = data.CreateElement("Resps");
            if (Login(applierID, password))
                foreach (KeyValuePair<System.String, XmlElement> app in apps)
                    if (app.Key == applierID && (applyCiqID == "" || app.Value["SeqId"].InnerText == applyCiqID))
                        resps.AppendChild(app.Value.CloneNode(true));
            return resps.OuterXml;
        }
        
        private static System.String DestroyApply(System.String applyTblSeqID, System.String userid, System.String password) {
            System.Int32 index = Find(applyTblSeqID);
            if (index < 0 || apps[index].Key != userid || !Login(userid, password))
                return "0";
            apps.RemoveAt(index);
            return "1";
        }
        
        private static System.String AuditingApply(System.String s) {
            XmlElement audit = Parse(s);
            System.Int32 index = audit == null ? -1 : Find(Text(audit, "SeqId"));
            if (index < 0)
                return "0";
            foreach (System.String name in auditFields)
                Set(apps[index].Value, name, Text(audit, name));
            return "1";
        }
        
        private static System.String UpdateCode(System.String version) {
            System.Int32 from;
            if (!System.Int32.TryParse(version, out from))
                from = 0;
            XmlElement codes = data.CreateElement("Codes");
            System.Int32 newest = 0;
            foreach (XmlElement code in data.DocumentElement.SelectNodes("code")) {
                System.Int32 v = System.Int32.Parse(code.GetAttribute("version"));
                if (v > from) {
                    codes.AppendChild(code.CloneNode(true));
                    newest = Math.Max(newest, v);
                }
            }
            if (!codes.HasChildNodes)
                return null;
            codes.SetAttribute("version", newest.ToString());
            return codes.OuterXml;
        }
        
        private static System.String QueryStateByID(System.String applyTblSeqID, System.String securityStr) {
            System.Int32 index = Find(applyTblSeqID);
            return Secure(securityStr, index < 0 ? null : apps[index].Value["State"].InnerText);
        }
        
        private static XmlElement Parse(System.String s) {
            try {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(s);
                return doc.DocumentElement;
            }
            catch (XmlException) {
                return null;
            }
        }
        
        private static System.String Text(XmlElement parent, System.String name) {
            return parent[name] == null ? null : parent[name].InnerText;
        }
        
        // sets a field of an application, leaving out those the call does not send
        private static void Set(XmlElement app, System.String name, System.String value) {
            if (value == null)
                return;
            XmlElement field = app[name] ?? (XmlElement)app.AppendChild(data.CreateElement(name));
            field.InnerText = value;
        }
        
        private static System.Int32 Find(System.String applyTblSeqID) {
            return apps.FindIndex(app => app.Value["SeqId"].InnerText == applyTblSeqID);
        }
        
        private static XmlElement Applier(System.String attribute, System.String value) {
            foreach (XmlElement applier in data.DocumentElement.SelectNodes("applier"))
                if (applier.GetAttribute(attribute) == value)
                    return applier;
            return null;
        }
        
        private static System.Boolean Login(System.String applierID, System.String password) {
            XmlElement applier = Applier("id", applierID);
            return applier != null && applier.GetAttribute("password") == password;
        }
        
        private static System.String Password(XmlElement applier) {
            return applier == null ? null : applier.GetAttribute("password");
        }
        
        private static System.String Secure(System.String securityStr, System.String answer) {
            return securityStr == data.DocumentElement.GetAttribute("securityStr") ? answer : null;
        }
    }
}
