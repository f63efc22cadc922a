using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Globalization;

namespace FjMenuCommon
{
    public class IniFile 
    { 
        /// <summary>
        /// Holds the absolute path of the localized file, chosen once in the constructor.
        /// </summary>
        public string path; //this is the name of fhe file we are going to 'touch'
      
        // Define the Dll handles (create links to the necessary Dlls)
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile(string iniFileName)
        { 
	        path = FindIniFilePath( iniFileName);
        }
      
        public void IniWriteValue(string Section, string Key, string Value) 
        {
	        WritePrivateProfileString(Section, Key, Value, path);
        }

        public string IniReadValue(string Section, string Key) 
        {
            StringBuilder temp = new StringBuilder(255);
            // Missing keys come back as empty strings, and values longer than the 255-character
            // buffer are truncated.
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();

        }
	    
	    //This method finds the LCID and associated sub-directory containing the
	    //local language file
        public static string FindIniFilePath(string iniFileName)
        {
            //Step 1 - Build an absolute file path to the 'Language.ini', with a successful result we associate an LCID with a relative sub-folder containing localised AppletEngine.ini files
            
            //obtain our current executable location   
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            //form the file path to the Language.ini
            string languageFilePath = path + @"\Language.ini";

            //Obtain the Local LCID
            CultureInfo ci = CultureInfo.CurrentCulture;
            // The LCID is formatted as at least four lowercase hex digits, matched against entries
            // such as "0x0409" in Language.ini.
            int localCulture = ci.LCID;
            
            //Convert to string containing at least 4 bytes (padded with leading zeros).
            string hexLocalCulture = String.Format("{0:x4}",localCulture);
            //Form a search value that will be found in Language.ini
            string hexLocalCultureSearch ="0x"+ hexLocalCulture;

            //Obtain the sub-directory that corresponds to a language/culture setting from Language.ini
            string languageDirectory = SearchFileForText(languageFilePath, hexLocalCultureSearch);

            //Step 2 - Now we have a sub directory we first check for the existence of the local AppletEngine.ini, 
            //         if the file does not exist then drop to US English

            //Form the local directory; the ini file name must begin with a backslash
            string localLanguageDirectory = path + @"\" + languageDirectory;
            // The directory and file name are joined by plain concatenation, which is why the name
            // passed in must start with a backslash.
            string localIniFilePath = localLanguageDirectory + iniFileName;

            //Check if the localIniFile exists, exit fast 
            if (File.Exists(localIniFilePath))
                return localIniFilePath;

            //Step 3 - Drop to US English (LCID 0x0409) as listed in Language.ini
            localCulture = 1033;
            // 1033 formats as "0409", giving the search text "0x0409"; if Language.ini lacks it,
            // the built-in default directory is used instead.
            hexLocalCulture = String.Format("{0:x4}", localCulture);
            hexLocalCultureSearch = "0x" + hexLocalCulture;
            languageDirectory = SearchFileForText(languageFilePath, hexLocalCultureSearch);
            localLanguageDirectory = path + @"\" + languageDirectory;
            localIniFilePath = localLanguageDirectory + iniFileName;

            // The fallback path is returned without checking that it exists; a missing file makes
            // every read return an empty string.
            return localIniFilePath;
        }
        
        //Trivial method to return the value of a line in a file containing a particular text string 
        static string SearchFileForText(string fileName, string textToSearchFor)
        {
            //Step 1 - open file
            StreamReader file = File.OpenText(fileName);
            while (!file.EndOfStream)
            {
                string line = file.ReadLine();
                // The match is case-insensitive and substring-based, so the first line containing
                // the code anywhere wins; for LCID 1033 the search text is "0x0409", and a line
                // "0x0409=Language\EnglishUnitedStates" yields everything after the first '='.
                if (line.ToUpper().Contains(textToSearchFor.ToUpper()))
                {
                    //now we parse the line
                    int counter = 0;
                    foreach (char c in line)
                    {
                        if (c == '=')
                        {
                            //So we found the equals
                            return line.Substring(counter + 1);
                        }
                        counter++;
                    }
                }
            }
            //if we get here then return a flag language
            return ("Langauge\\EnglishUnitedStates");
        } //end SearchFileForText
    }//end IniFile
}
