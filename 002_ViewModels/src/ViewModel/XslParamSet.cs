/*
 * Splits string key/value settings into a boolean set and a string set of parameters, matched by
 * parameter name. Update sends values of exactly "1" or "0" to the boolean set and all other
 * values to the string set. It changes matching entries in place and adds the rest, with labels
 * from the resource loader. ToDictionary flattens both sets back into one dictionary, writing
 * booleans as "1" or "0".
 */
using System.Collections.ObjectModel;
using VelteVik.Infrastructure.Interfaces;

namespace VelteVik.ViewModels.ViewModel
{
    public class XslParamSet
    {

        public XslParamSet(Dictionary<string, string> userOverrides, IResourceLoader resourceLoader)
        {
            BoolSet = new ObservableCollection<XslBoolParam>();
            StringSet = new ObservableCollection<XslStringParam>();
            Update(userOverrides, resourceLoader);
        }

        public ObservableCollection<XslBoolParam> BoolSet { get; }
        public ObservableCollection<XslStringParam> StringSet { get; }

        public Dictionary<string, string> ToDictionary()
        {
            // Dictionary.Add throws on a duplicate key, so each parameter name must appear only
            // once across both sets.
            Dictionary<string, string> result = [];
            foreach (XslBoolParam valueSet in BoolSet)
            {
                result.Add(valueSet.ParamName, valueSet.Value ? "1" : "0");
            }
            foreach (XslStringParam valueSet in StringSet)
            {
                result.Add(valueSet.ParamName, valueSet.Value);
            }
            return result;
        }

        public void Update(Dictionary<string, string> userOverrides, IResourceLoader resourceLoader)
        {
            foreach (var config in userOverrides)
            {
                // Only the exact strings "1" and "0" count as boolean; for example
                // {"a":"1","b":"yes"} yields boolean a=true and string b="yes".
                if (config.Value is "1" or "0")
                {

                    // An existing entry is changed in place, keeping its position and object
                    // identity in the collection.
                    XslBoolParam? xslBoolParam = BoolSet.FirstOrDefault(b => b.ParamName == config.Key);
                    if (xslBoolParam != null)
                    {
                        xslBoolParam.Value = config.Value == "1";
                    }
                    else
                    {
                        // The key doubles as a resource id for the display label; a null or empty
                        // lookup falls back to the key itself.
                        string name = resourceLoader.GetString(config.Key);
                        if (string.IsNullOrEmpty(name))
                        {
                            name = config.Key;
                        }
                        BoolSet.Add(new XslBoolParam(config.Key, name, config.Value));
                    }

                }
                else
                {

                    XslStringParam? xslStringParam = StringSet.FirstOrDefault(s => s.ParamName == config.Key);

                    if (xslStringParam != null)
                    {
                        xslStringParam.Value = config.Value;
                    }
                    else
                    {
                        string name = resourceLoader.GetString(config.Key);
                        if (string.IsNullOrEmpty(name))
                        {
                            name = config.Key;
                        }
                        StringSet.Add(new XslStringParam(config.Key, name, config.Value));
                    }
                }
            }
        }
    }
}
