/*
 * Copies an object's public properties to and from an IDataPersistence store as JSON strings,
 * finding them by reflection. LoadDataInfo and SaveDataInfo keep one stored string per property,
 * keyed by the property name. LoadObjectInfo and SaveObjectInfo instead pack all property strings
 * into one dictionary stored under a name the caller chooses. Every method takes an optional
 * property name that narrows the work to that one property, and both save paths pass the shared
 * IsDataZip flag to the store.
 */
namespace ValleZo.Summoner.DataEngine
{
    using System;
    using System.Collections.Generic;
    using ValleZo.Summoner.Model;
    using System.Reflection;
    using LitJson;

    public class DataBase
    {
        /// <summary>
        /// Static, so one setting applies to every save made through any subclass; it is handed
        /// unchanged to the store as its zip flag on each write.
        /// </summary>
        public static bool IsDataZip = true;

        /// <summary>
        /// A property whose stored string is missing or empty keeps its current value rather than
        /// being reset, so loading over a populated object only replaces what storage actually
        /// holds.
        /// </summary>
        protected void LoadDataInfo(IDataPersistence Persistence, object source, String propertyName = null)
        {
            var pros = source.GetType().GetProperties();
            foreach (var p in pros)
            {
                if (!string.IsNullOrEmpty(propertyName) && p.Name != propertyName)
                    continue;

                string json = Persistence.GetStringValue(p.Name);

                if (!string.IsNullOrEmpty(json))
                {
                    var type = p.PropertyType;
                    var dt = LitConverter.ToSimplifyObject(type, json, true);
                    p.SetValue(source, dt, null);
                }

            }
        }

        /// <summary>
        /// Null property values are skipped, so a property that became null leaves the old stored
        /// string for its key untouched rather than clearing it.
        /// </summary>
        protected void SaveDataInfo(IDataPersistence Persistence, object saveObject, String proName = null)
        {
            if (Persistence == null)
                return;
            var pros = saveObject.GetType().GetProperties();

            foreach (var p in pros)
            {
                if (!string.IsNullOrEmpty(proName) && p.Name != proName)
                    continue;
                object v = p.GetValue(saveObject, null);
                if (v != null)
                {
                    var dt = LitConverter.ToJson(v, true);
                    Persistence.SaveKeyValue(p.Name, dt, IsDataZip);
                }

            }
        }

        public static void LoadObjectInfo(IDataPersistence Persistence, object saveObject, String saveName, String proName = null)
        {
            if (Persistence == null || string.IsNullOrEmpty(saveName) || saveObject == null)
                return;
            Dictionary<String, String> temp = Persistence.GetDictionaryValue(saveName, null);
            // A missing dictionary leaves every property as it was.
            if (temp == null)
                return;
            var pros = saveObject.GetType().GetProperties();
            foreach (var p in pros)
            {
                if (!temp.ContainsKey(p.Name))
                    continue;

                if (!string.IsNullOrEmpty(proName) && p.Name != proName)
                    continue;

                var json = temp[p.Name];

                if (!string.IsNullOrEmpty(json))
                {
                    var type = p.PropertyType;
                    var dt = LitConverter.ToSimplifyObject(type, json, true);
                    p.SetValue(saveObject, dt, null);
                }
            }
        }

        public static void SaveObjectInfo(IDataPersistence Persistence, object saveObject, String saveName, string proName = null)
        {
            if (Persistence == null || string.IsNullOrEmpty(saveName) || saveObject == null)
                return;
            Dictionary<String, String> temp = new Dictionary<string, string>();
            var pros = saveObject.GetType().GetProperties();
            foreach (var p in pros)
            {
                if (!string.IsNullOrEmpty(proName) && p.Name != proName)
                    continue;
                object v = p.GetValue(saveObject, null);
                if (v != null)
                {
                    var val = LitConverter.ToSimplifyJson(v, true, true);
                    temp.Add(p.Name, val);
                }

            }
            // When nothing was collected, for example when every property is null or the name
            // filter matches no property, no write is made and the earlier stored dictionary
            // stays.
            if (temp.Count > 0)
            {
                Persistence.SaveDictionaryValue(saveName, temp, IsDataZip);
            }
        }
    }
}
