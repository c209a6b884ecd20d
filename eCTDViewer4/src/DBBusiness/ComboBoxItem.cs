/*
 * Text and value pair for combo box entries; both are kept exactly as passed, including null, and
 * can be changed later.
 */
namespace eCTDViewer4.DBBusiness
{
    public class ComboBoxItem
    {
        private string _Text;
        private string _Value;
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        public ComboBoxItem(string text, string value)
        {
            _Text = text;
            _Value = value;
        }
    }
}
