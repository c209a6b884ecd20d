/*
 * Saves objects as JSON files and reads them back with Newtonsoft.Json. ReadJsonFile returns an
 * object of the same type as current, which the caller casts back; when the file does not exist,
 * current itself is returned. Errors reach the caller.
 */
using System.IO;
using Newtonsoft.Json;

namespace eCTDViewer4.DBCommon
{
    class JsonSerialize
    {
        public static object ReadJsonFile(string path, object current)
        {
            if (!File.Exists(path))
            {
                return current;
            }
            return JsonConvert.DeserializeObject(File.ReadAllText(path), current.GetType());
        }

        public static void Write_Json(object obj, string path)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(obj));
        }
    }
}
