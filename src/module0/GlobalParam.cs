/*
 * Returns the process's current working directory as a string.
 */
namespace module0 {
    using System;
    
    
    public class GlobalParam {
        
        public static System.String getCurrentDir() {
            return System.IO.Directory.GetCurrentDirectory();
        }
    }
}
