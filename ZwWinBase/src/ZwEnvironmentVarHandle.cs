/*
 * Expands environment-variable prefixes in a semicolon-separated path list. Each entry that begins
 * with %name% has that prefix replaced by a value. The value is looked up first in the caller's
 * dictionary, then in the process variables, then in the user variables and then in the machine
 * variables. Entries that don't resolve are kept unchanged. Each resolved value is also stored in
 * a results map under the lowercased name plus "folder".
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ZwWinBase
{
    /// <summary>
    /// 生成路径时使用的环境变量
    /// </summary>
    public class ZwEnvironmentVarHandle
    {
        private Dictionary<string, string> m_customEnviromentVars = new Dictionary<string, string>();

        private Dictionary<string, string> m_results =
            new Dictionary<string, string>();

        /// <summary>
        /// 只要符合%xx%的形式均能解析环境变量
        /// customEnviromentVars:用户自己的扩展环境变量，如zwpath环境变量
        /// </summary>
        public ZwEnvironmentVarHandle(Dictionary<string, string> customEnviromentVars)
        {
            // Stores a reference to the caller's dictionary itself. If null is passed, Replace
            // throws once an entry has a complete %name% prefix.
            m_customEnviromentVars = customEnviromentVars;
        }

        /// <summary>
        /// Returns the text between a leading % and the next %, so "%zwpath%\fonts" gives "zwpath".
        /// Text that doesn't start with %, or that lacks a closing %, gives null.
        /// </summary>
        protected string GetEnvironmentVar(string value)
        {
            string str = value;
            if (str.IndexOf("%") == 0)
            {
                int index = str.IndexOf("%", 1);
                if (index > 0)
                {
                    return value.Substring(1, index - 1);
                }
            }
            return null;
        }

        public string Replace(string value)
        {
            string str = value;
            // Empty entries, as in "a;;b", survive the split and are rejoined in their place.
            string[] dirs = str.Split(new char[] { ';' });

            string resultStr = "";
            for (int i = 0; i < dirs.Length; i++)
            {
                string str3 = dirs[i];
                string environmentVar = GetEnvironmentVar(str3);
                if (environmentVar != null)
                {
                    string environmentVariable = null;
                    // Lookups use the lowercased name, so with the default comparer only lowercase
                    // custom keys match.
                    environmentVar = environmentVar.ToLower();
                    if (m_customEnviromentVars.ContainsKey(environmentVar))
                    {
                        environmentVariable = m_customEnviromentVars[environmentVar];
                    }
                    else
                    {
                        environmentVariable = Environment.GetEnvironmentVariable(environmentVar);
                    }
                    if (environmentVariable == null)
                    {
                        // The user and machine scopes are scanned with a case-insensitive
                        // comparison, so the name matches keys in any letter case.
                        foreach (DictionaryEntry entry in Environment.GetEnvironmentVariables(EnvironmentVariableTarget.User))
                        {
                            string key = entry.Key as string;
                            if (environmentVar.Equals(key, StringComparison.CurrentCultureIgnoreCase))
                            {
                                environmentVariable = entry.Value as string;
                                break;
                            }
                        }
                    }
                    if (environmentVariable == null)
                    {
                        foreach (DictionaryEntry entry2 in Environment.GetEnvironmentVariables(EnvironmentVariableTarget.Machine))
                        {
                            if (environmentVar.Equals((string)entry2.Key, StringComparison.CurrentCultureIgnoreCase))
                            {
                                environmentVariable = entry2.Value as string;
                                break;
                            }
                        }
                    }
                    if (environmentVariable != null)
                    {
                        // A later entry with the same name overwrites this value under the same
                        // key, for example "zwpathfolder".
                        m_results[environmentVar + "folder"] = environmentVariable;
                        // Drops the name plus its two percent signs. With zwpath set to
                        // "C:\Zenvelix", "%zwpath%\fonts" becomes "C:\Zenvelix\fonts".
                        str3 = str3.Remove(0, environmentVar.Length + 2);
                        str3 = environmentVariable + str3;
                    }
                }
                // A separator comes before every entry after the first, so the output has as many
                // entries as the input.
                if (i != 0)
                {
                    resultStr = resultStr + ";";
                }
                resultStr = resultStr + str3;
            }
            return resultStr;
        }
    }
}
