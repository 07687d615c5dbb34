// Stand-in for the native HclAppModule's function catalogue (part of HclEngineProxy): the sheet functions by group,
// with their arguments, as the insert-function dialog asks for them. It names functions; it computes none.
using System;
using System.Collections.Generic;
using System.Linq;
using HncParameterSetModule;

namespace HclAppModule
{
    public partial class HclEngineProxy
    {
        private const int RepeatedParams = 30;

        // Group names in the order of the dialog's lists; each function: NAME|group|arguments|description, an argument
        // "name:type" (type 0 number, 1 text, 2 logical, 3 reference, 9 any), [name] optional, a last "name..." repeated.
        private static readonly string[] groups = { "Financial", "Text", "Lookup & reference", "Logical", "Date & time", "Math", "Trigonometry", "Statistical", "Information", "Engineering", "Database" };
        private static readonly string[] table =
        {
            "PMT|0|rate:0,nper:0,pv:0,[fv]:0,[type]:0|The payment for a loan with constant payments and rate.",
            "FV|0|rate:0,nper:0,pmt:0,[pv]:0,[type]:0|The future value of an investment.",
            "PV|0|rate:0,nper:0,pmt:0,[fv]:0,[type]:0|The present value of an investment.",
            "NPV|0|rate:0,value...:0|The net present value of cash flows at a discount rate.",
            "CONCATENATE|1|text...:1|Joins texts into one.",
            "LEFT|1|text:1,[num_chars]:0|The first characters of a text.",
            "RIGHT|1|text:1,[num_chars]:0|The last characters of a text.",
            "MID|1|text:1,start_num:0,num_chars:0|Characters from the middle of a text.",
            "LEN|1|text:1|The number of characters of a text.",
            "UPPER|1|text:1|The text in capitals.",
            "LOWER|1|text:1|The text in small letters.",
            "TRIM|1|text:1|The text without extra spaces.",
            "VLOOKUP|2|lookup_value:9,table_array:3,col_index_num:0,[range_lookup]:2|Looks a value up in the first column of a table.",
            "HLOOKUP|2|lookup_value:9,table_array:3,row_index_num:0,[range_lookup]:2|Looks a value up in the first row of a table.",
            "INDEX|2|array:3,row_num:0,[column_num]:0|The value at a row and column of a range.",
            "MATCH|2|lookup_value:9,lookup_array:3,[match_type]:0|The position of a value in a range.",
            "IF|3|logical_test:2,[value_if_true]:9,[value_if_false]:9|One value if a condition holds, another if not.",
            "AND|3|logical...:2|TRUE if all arguments are TRUE.",
            "OR|3|logical...:2|TRUE if any argument is TRUE.",
            "NOT|3|logical:2|The opposite of a logical value.",
            "DATE|4|year:0,month:0,day:0|The serial number of a date.",
            "TODAY|4||The serial number of today's date.",
            "NOW|4||The serial number of the current date and time.",
            "YEAR|4|serial_number:0|The year of a date.",
            "MONTH|4|serial_number:0|The month of a date.",
            "DAY|4|serial_number:0|The day of a date.",
            "SUM|5|number...:0|Adds its arguments.",
            "PRODUCT|5|number...:0|Multiplies its arguments.",
            "ROUND|5|number:0,num_digits:0|Rounds a number to a number of digits.",
            "ABS|5|number:0|The absolute value of a number.",
            "INT|5|number:0|Rounds a number down to an integer.",
            "MOD|5|number:0,divisor:0|The remainder of a division.",
            "SQRT|5|number:0|The square root of a number.",
            "SIN|6|number:0|The sine of an angle.",
            "COS|6|number:0|The cosine of an angle.",
            "TAN|6|number:0|The tangent of an angle.",
            "PI|6||The number pi.",
            "RADIANS|6|angle:0|Degrees in radians.",
            "DEGREES|6|angle:0|Radians in degrees.",
            "AVERAGE|7|number...:0|The mean of its arguments.",
            "COUNT|7|value...:9|The number of numbers among its arguments.",
            "MAX|7|number...:0|The largest of its arguments.",
            "MIN|7|number...:0|The smallest of its arguments.",
            "MEDIAN|7|number...:0|The median of its arguments.",
            "ISBLANK|8|value:9|TRUE if the value is empty.",
            "ISNUMBER|8|value:9|TRUE if the value is a number.",
            "ISTEXT|8|value:9|TRUE if the value is text.",
            "ISERROR|8|value:9|TRUE if the value is an error.",
            "BIN2DEC|9|number:1|A binary number in decimal.",
            "DEC2BIN|9|number:0,[places]:0|A decimal number in binary.",
            "HEX2DEC|9|number:1|A hexadecimal number in decimal.",
            "DEC2HEX|9|number:0,[places]:0|A decimal number in hexadecimal.",
            "DSUM|10|database:3,field:9,criteria:3|Adds the field of the records that meet the criteria.",
            "DAVERAGE|10|database:3,field:9,criteria:3|The mean of the field of the records that meet the criteria.",
            "DCOUNT|10|database:3,field:9,criteria:3|Counts the numbers in the field of the records that meet the criteria.",
            "DMAX|10|database:3,field:9,criteria:3|The largest field value of the records that meet the criteria.",
            "DMIN|10|database:3,field:9,criteria:3|The smallest field value of the records that meet the criteria.",
        };

        public string[] GetFunctionGroupNames()
        {
            return groups;
        }

        public string[] GetFunctionNames(int group)
        {
            return table.Select(f => f.Split('|')).Where(f => f[1] == group.ToString()).Select(f => f[0]).ToArray();
        }

        /// <summary>The function's id (its place in the catalogue, from 1), or 0.</summary>
        public int GetFuncIdFromName(string name)
        {
            return Array.FindIndex(table, f => string.Equals(f.Split('|')[0], ConvertFuncName(name ?? "", true), StringComparison.OrdinalIgnoreCase)) + 1;
        }

        /// <summary>A name as the engine keeps it ('.' as '_') or as it is shown.</summary>
        public string ConvertFuncName(string name, bool toEngine)
        {
            return toEngine ? name.Replace('.', '_') : name.Replace('_', '.');
        }

        /// <summary>
        /// Fills the set of the function whose id is item 16385: name (16386), description (16398), arguments (16399),
        /// help (16410), preview (16411), counts (16407 all, 16408 optional, 16409 repeated), argument types and names
        /// (16405, 16406) and the argument separator (16412).
        /// </summary>
        public bool GetFuncInfo(HncParameterSet set)
        {
            int id = (int)set.GetUInt(16385);
            if (id < 1 || id > table.Length)
                return false;
            string[] f = table[id - 1].Split('|');
            List<string> names = new List<string>();
            HncParameterArray types = new HncParameterArray(0);
            int optional = 0, repeated = 0;
            foreach (string param in f[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string name = param.Split(':')[0];
                int type = int.Parse(param.Split(':')[1]);
                if (name.EndsWith("..."))
                {
                    name = name.Substring(0, name.Length - 3);
                    repeated = RepeatedParams;
                    for (int i = 1; i <= RepeatedParams; i++)
                    {
                        names.Add(name + i);
                        types.SetInt(types.GetCount(), 5, type);
                    }
                    optional += RepeatedParams - 1;
                    continue;
                }
                if (name.StartsWith("["))
                    optional++;
                names.Add(name.Trim('[', ']'));
                types.SetInt(types.GetCount(), 5, type);
            }
            HncParameterArray nameArray = new HncParameterArray(0);
            names.ForEach(n => nameArray.SetString(nameArray.GetCount(), n));
            string preview = f[0] + "(" + f[2].Replace(":0", "").Replace(":1", "").Replace(":2", "").Replace(":3", "").Replace(":9", "") + ")";
            set.SetString(16386, ConvertFuncName(f[0], false));
            set.SetString(16398, f[3]);
            set.SetString(16399, string.Join(",", names));
            set.SetString(16410, f[0]);
            set.SetString(16411, preview);
            set.SetInt(16407, 5, names.Count);
            set.SetInt(16408, 5, optional);
            set.SetInt(16409, 5, repeated);
            set.SetItemArray(16405, types);
            set.SetItemArray(16406, nameArray);
            set.SetString(16412, ",");
            return true;
        }

        /// <summary>The description of argument param among the arguments paramsInfo names.</summary>
        public string GetFuncParamDesc(string paramsInfo, int param, int total)
        {
            string[] names = (paramsInfo ?? "").Split(',');
            return param >= 0 && param < names.Length ? names[param] : "";
        }
    }
}
