/*
 * Runs one remote call, chosen by the first command-line argument, and prints its answer. The
 * remaining arguments go into that call in order. For "apply" they fill an ApplyData, which
 * XmlSerializer turns into the XML string that AnswerApply takes. "state", "pwdbyname" and
 * "pwdbyid" go straight to the object from WebRefManager.GetWebRef(), and the other commands go
 * through APQCLCommCls.
 */
namespace module30.cscomm.Example {
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using module30.cscomm;
    
    
    // Example <command> <args>: one call of the library, and what comes back.
    public class Example {
        
        public static void Main(System.String[] args) {
            // With no arguments, args[0] throws IndexOutOfRangeException, and a case given fewer
            // arguments than it reads throws too. An unknown command matches no case and prints
            // nothing.
            switch (args[0]) {
                case "apply":
                    ApplyData apply = new ApplyData();
                    apply.strApplierID = args[1];
                    apply.strOrgID = args[2];
                    apply.strGoodsName = args[3];
                    // Double.Parse reads the quantity in the current culture's number format.
                    apply.dQuan = System.Double.Parse(args[4]);
                    StringWriter writer = new StringWriter();
                    new XmlSerializer(typeof(ApplyData)).Serialize(writer, apply);
                    Console.WriteLine(APQCLCommCls.AnswerApply(writer.ToString()));
                    break;
                case "audit":
                    Console.WriteLine(APQCLCommCls.auditingApply(args[1]));
                    break;
                case "result":
                    // The fourth argument is optional, and an empty string is passed when it is
                    // missing.
                    ResultItem[] items = APQCLCommCls.AnswerResult(args[1], args[2], args.Length > 3 ? args[3] : "");
                    if (items == null)
                        Console.WriteLine("no result");
                    else
                        foreach (ResultItem item in items) {
                            System.String line = "";
                            // Each public field of ResultItem prints as name=value, for example
                            // "strOrgID=ORG1". A null field prints as "name=" because string
                            // concatenation treats null as empty.
                            foreach (System.Reflection.FieldInfo field in typeof(ResultItem).GetFields())
                                line += field.Name + "=" + field.GetValue(item) + " ";
                            Console.WriteLine(line.Trim());
                        }
                    break;
                case "destroy":
                    Console.WriteLine(APQCLCommCls.destroyApply(args[1], args[2], args[3]));
                    break;
                case "codes":
                    Console.WriteLine(APQCLCommCls.updateCode(args[1]));
                    break;
                case "state":
                    Console.WriteLine(WebRefManager.GetWebRef().queryStateByID(args[1], args[2]));
                    break;
                case "pwdbyname":
                    Console.WriteLine(WebRefManager.GetWebRef().queryPwdByNM(args[1], args[2]));
                    break;
                case "pwdbyid":
                    Console.WriteLine(WebRefManager.GetWebRef().queryPwdByID(args[1], args[2]));
                    break;
            }
        }
    }
}
