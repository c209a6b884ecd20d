/*
 * Holds a code with short and long names, a version URI and a string-to-string map.
 */
using System.Collections.Generic;
namespace eCTDConvert.DBBusiness;

public class INFO_CVCode
{
   public  string code;
   public  string ShortName;
   public  string LongName;
   public  string VersionUri;
   public  Dictionary<string, string> list = new Dictionary<string, string>();

}
