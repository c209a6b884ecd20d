    /*
     * An application identifier's id, extension, country and number.
     */
    using eCTDConvert.DBBusiness;
namespace eCTDConvert.DBBusiness;
public class INFO_applicationId
{
      public string id;
        public string extension;
        public string country;
        public string number;
       
}
