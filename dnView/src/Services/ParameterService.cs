/*
 * Reads numbered parameters from several shapes and converts them to string, int or bool. A
 * ParameterModel array is searched by its Nr text, object or string arrays are read by 1-based
 * position, and any other value counts as parameter 1 alone. The class also builds ParameterModel
 * arrays from loose values, fills {Name} placeholders in link templates with values from a
 * DataRow's columns, builds a help URL for a view, tests strings for digits and picks a form name
 * from a row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using solvaFen.Models;
using pelveRel;

namespace dnView.Services
{
    internal static class ParameterService
    {
        internal static string GetFirstValueFromParamAsString(object parameter) => GetValueFromParamByNumberAsString(parameter, 1);

        internal static int GetFirstValueFromParamAsInt(object parameter) => GetValueFromParamByNumberAsInt(parameter, 1);

        internal static bool GetFirstValueFromParamAsBoolean(object parameter) => GetValueFromParamByNumberAsBoolean(parameter, 1);

        /// <summary>
        /// "42" gives 42, text that does not parse gives 0, and text starting with ".t." in any
        /// case gives 1.
        /// </summary>
        internal static int GetValueFromParamByNumberAsInt(object parameter, int paramNr)
        {
            var str = GetValueFromParamByNumberAsString(parameter, paramNr)?.ToLower() ?? "0";
            int.TryParse(GetValueFromParamByNumberAsString(parameter, paramNr), out var intValue);

            // Für kompatibilität mit der Clarion Start-Code Funktion StringUtil.ToInt
            if (intValue == 0 && str.StartsWith(".t."))
            {
                intValue = 1;
            }

            return intValue;
        }

        internal static bool GetValueFromParamByNumberAsBoolean(object parameter, int paramNr)
        {
            var str = GetValueFromParamByNumberAsString(parameter, paramNr);
            // True for "1" after trimming or for "true" in any case; everything else is false.
            return str.Trim() == "1" || str.ToLower() == bool.TrueString.ToLower();
        }

        /// <summary>
        /// Returns an empty string when the number is missing; ParameterModel arrays are tested
        /// first so they are matched by Nr rather than by position.
        /// </summary>
        internal static string GetValueFromParamByNumberAsString(object parameter, int paramNr)
        {
            string result = "";

            if (parameter is ParameterModel[] parameters)
            {
                var findParam = parameters.FirstOrDefault(p => p.Nr == paramNr.ToString());
                if (findParam != null) result = findParam.Value;
            }
            else if (parameter is object[] paramArray)
            {
                if (paramArray.Length >= paramNr && paramArray[paramNr - 1] != null)
                {
                    result = paramArray[paramNr - 1].ToString();
                }
            }
            else if (parameter is string[] paramArr)
            {
                if (paramArr.Length >= paramNr && paramArr[paramNr - 1] != null)
                {
                    result = paramArr[paramNr - 1];
                }
            }
            else if (paramNr == 1)
            {
                result = Convert.ToString(parameter);
            }

            return result;
        }

        /// <summary>
        /// Überprüft ob der Parameter ein Array ist und ob er den angegebenen Parameter enthält.
        /// </summary>
        /// <param name="parameter">Object, der überprüft wird ob er ein Param-Array ist</param>
        /// <param name="nr">nr ist die Position des Parameters im Param-Array</param>
        internal static bool HasParameterNr(object parameter, int nr)
        {
            // Only 0 is rejected; a negative number passes and returns false for arrays.
            if (nr == 0)
            {
                throw new ArgumentException("Parameter Nummern fangen bei 1 an!");
            }

            bool result = false;

            if (parameter is object[] || parameter is ParameterModel[])
            {
                if (parameter is ParameterModel[] prms)
                {
                    // A blank Nr counts as 0, and a non-numeric Nr makes Int32.Parse throw.
                    result = prms.Any(x => Int32.Parse(String.IsNullOrWhiteSpace(x.Nr) ? "0" : x.Nr) == nr);
                }
                else if (parameter is object[] obj)
                {
                    result = obj.Length >= nr;
                }
            }
            else
            {
                // A plain value holds only parameter 1, and only when it is not null.
                result = parameter != null && nr == 1;
            }

            return result;
        }

        /// <summary>
        /// Flattens values into models numbered by their position in this call; ParameterModel
        /// arrays keep their own numbers and nested object arrays restart at 1. For example ("a",
        /// true, 5) gives Nr 1 "a", 2 "1", 3 "5".
        /// </summary>
        internal static ParameterModel[] CreateParameter(params object[] values)
        {
            var entriesList = new List<ParameterModel>();

            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] is ParameterModel[] p)
                {
                    entriesList.AddRange(p);
                }
                else if (values[i] is object[] o)
                {
                    entriesList.AddRange(CreateParameter(o));
                }
                else
                {
                    entriesList.Add(new ParameterModel()
                    {
                        Nr = (i + 1).ToString(),
                        Value = values[i] is bool boolean ? boolean ? "1" : "0" : $"{ values[i] }"
                    });
                }
            }

            return entriesList.ToArray();
        }

        internal static ParameterModel CreateParameter(int nr, string name, object value)
        {
            return new ParameterModel()
            {
                Nr = nr.ToString(),
                Name = name,
                Value = value is bool boolean ? boolean ? "1" : "0" : $"{ value }"
            };
        }

        /// <summary>
        /// Erstellt aus einem Parameter ein String Array wobei der Parameter anhand der splittChars aufgeteilt wird.
        /// </summary>
        /// <param name="parameter">Parameter object, dessen Text aufgeteilt wird.</param>
        /// <param name="splitChars">Char oder Char Array mit dem der String aufgesplittet wird.</param>
        /// <returns>Gibt ein String Array zurück.</returns>
        internal static string[] GetStringArray(object parameter, char[] splitChars)
        {
            return parameter.ToString().Split(splitChars);
        }

        /// <summary>
        /// A name wrapped in braces is stripped and lowercased before the column lookup; a name
        /// that is not a column is kept as it stands, and blank unmatched names are dropped, so the
        /// result can be shorter than the input.
        /// </summary>
        internal static object[] GetEntriesFromDataRow(this string[] parameters, System.Data.DataRow dataRow)
        {
            List<object> entries = new List<object>();

            for (int i = 0; i < parameters.Length; i++)
            {
                string param = parameters[i];
                string columnWithPossileParameterName = param.StartsWith("{") && param.EndsWith("}") ? param.Substring(1, param.Length - 2).ToLowerInvariant() : param;

                if (dataRow.Table.Columns.Contains(columnWithPossileParameterName))
                {
                    entries.Add(dataRow[columnWithPossileParameterName].ToString());
                }
                else if (!string.IsNullOrWhiteSpace(param))
                {
                    entries.Add(param);
                }
            }

            return entries.ToArray();
        }

        /// <summary>
        /// For example "show?id={Id}" takes the row's Id value in place of "{Id}". Every
        /// placeholder yields exactly one entry, either a column value or its bare name, so values
        /// line up by index with parameterNames.
        /// </summary>
        internal static string GetPreparedLink(this string linkParameter, DataRow dataRow)
        {
            string[] parameterNames = ExtractLinkParameters(linkParameter);

            string[] parameterNamesWithoutCurvedBrackets = ReplaceCurvedBrackets(parameterNames);

            object[] parameterNewValues = GetEntriesFromDataRow(parameterNamesWithoutCurvedBrackets, dataRow);

            return GetLink(linkParameter, parameterNames, parameterNewValues);
        }

        /// <summary>
        /// Matches only ASCII letters between braces, so "{a1}" or "{}" is left untouched.
        /// </summary>
        private static string[] ExtractLinkParameters(string link) => System.Text.RegularExpressions.Regex.Matches(link, @"\{[A-Za-z]+\}").Cast<System.Text.RegularExpressions.Match>().Select(x => x.Value).ToArray();

        private static string[] ReplaceCurvedBrackets(params string[] array) => array.Select(x => x.Replace("{", "").Replace("}", "")).ToArray();

        private static string GetLink(string link, string[] parameterNames, object[] replaceWith)
        {
            for (int i = 0; i < parameterNames.Length; i++)
            {
                // Replace changes every occurrence at once, so a repeated placeholder is filled on
                // its first pass.
                link = link.Replace(parameterNames[i], replaceWith[i].ToString());
            }
            return link;
        }

        /// <summary>
        /// Erstellt einen Link für die Online Hilfe einer View und Funktion
        /// </summary>
        internal static string GetHelpLink(string viewId, int func = 0)
        {
            // Cuts the view id at its first underscore and upper-cases the rest, so "abc_2"
            // becomes "ABC"; a func of 0 leaves the func value empty.
            if (viewId.Contains("_"))
                viewId = viewId.Remove(viewId.IndexOf('_'));

            string url = $"http://help.example/goto.php?exe={ExeStart.DDdspath._ds_Projekt}&version={ExeStart.AppGlob.MentionVersion}&form={viewId.ToUpper()}&func={(func == 0 ? "" : func.ToString())}";
            return url;
        }

        /// <summary>
        /// Prüft ob der übergebene string eine Ziffer enthält. Sollte ein Trennzeichen angegeben werden dann wird der String aufgeteilt
        /// und die Teile auf Ziffern überprüft.
        /// </summary>
        /// <param name="value">Wert der geprüft werden soll</param>
        /// <param name="delimiter">Trennzeichen mit dem der String aufgeteilt wird</param>
        internal static bool ContainsDigit(string value, string delimiter = "")
        {
            bool result = false;

            if (!String.IsNullOrWhiteSpace(value))
            {
                // With a delimiter present in the value, it splits on each character of the
                // delimiter and returns true only if every part holds an ASCII digit; an empty
                // part such as in "1,,2" makes it false.
                if (!String.IsNullOrEmpty(delimiter) && value.Contains(delimiter))
                {
                    var splittedValue = value.Split(delimiter.ToCharArray());

                    foreach (var subString in splittedValue)
                    {
                        if (!subString.ToCharArray().Any(c => c >= '0' && c <= '9'))
                        {
                            return result;
                        }
                    }

                    result = true; // Wenn das ganze loop ohne return durchlaufen wird, dann enthält value eine Ziffer
                }
                else
                {
                    // Without a delimiter, the whole value must parse as an unsigned integer, so
                    // "12" is true but "a1" and "-1" are false.
                    result = uint.TryParse(value, out _);
                }
            }

            return result;
        }

        /// <summary>
        /// Checks the three id columns in order and uses the first one present; a row with none of
        /// them gives null.
        /// </summary>
        internal static string GetFormNameWithParameter(DataRow row)
        {
            string formName = null;

            if (row.ContainsColumn("lpbelid"))
            {
                formName = $"form: beekanz '{row.GetString("lpbeltyp")}{row.GetInt("lpbelnr")}'";
            }
            else if (row.ContainsColumn("bpbelid"))
            {
                formName = $"form: bevkanz '{row.GetString("bpbeltyp")}{row.GetInt("bpbelnr")}'";
            }
            else if (row.ContainsColumn("bsbelid"))
            {
                formName = $"form: bevkanz '{row.GetString("bsbeltyp")}{row.GetInt("bsbelnr")}'";
            }

            return formName;
        }
    }
}
