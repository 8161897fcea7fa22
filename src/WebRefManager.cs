/*
 * Builds the two SOAP proxies. Each takes its endpoint from service.ini in the module30 folder
 * under GlobalParam's current directory, read through the Win32 profile API.
 */
namespace module30.cscomm {
	using System;
	using System.Text;
	using module30.cscomm.WebRef;
	using module30.cscomm.WebAudRef;
	using System.Runtime.InteropServices;
	
	using module0;

	
	public class WebRefManager {
		/// <summary>
		/// Private constructor, so the class offers only its static factory methods.
		/// </summary>
		private WebRefManager() { 
			
		}

		public static EntryPointService GetWebRef(){
			String Dir = GlobalParam.getCurrentDir()+"\\module30";
			
			String filepath = Dir+"\\service.ini";
			
			String strUrl = "";
			
			try{
				StringBuilder temp = new StringBuilder(255);
			    // Reads key url of section [service] into a 255-character buffer. A missing file
			    // or key yields the default "", which still overwrites the proxy's built-in
			    // address.
			    GetPrivateProfileString("service","url","",temp,255,filepath);
			    strUrl = temp.ToString();
			}
			catch(Exception myEx){
			    Console.WriteLine(myEx.Message);  
			}
			
			EntryPointService myService = new EntryPointService();
			
			myService.Url = strUrl;
			return myService;

		}

		public static ApplyAuditingServiceService GetAudApplyWebRef() {
			String Dir = GlobalParam.getCurrentDir()+"\\module30";
			
			String filepath = Dir+"\\service.ini";
			
			String strUrl = "";
			
			try{
				StringBuilder temp = new StringBuilder(255);
			    // Same lookup as GetWebRef, but with key applyurl.
			    GetPrivateProfileString("service","applyurl","",temp,255,filepath);
			    strUrl = temp.ToString();
			}
			catch(Exception myEx){
			    Console.WriteLine(myEx.Message);  
			}
			
			ApplyAuditingServiceService myService = new ApplyAuditingServiceService();
			
			myService.Url = strUrl;
			return myService;

		}


        /// <summary>
        /// Windows-only import that fills lpReturnedString and returns the number of characters
        /// copied.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);


    }
}
