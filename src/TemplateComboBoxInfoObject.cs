/*
 * Pairs a file name with a full name string as one plain value object. No validation is done, and
 * the parameterless constructor leaves both fields null until the setters assign them.
 */
namespace SQLDiagConfiguration
{
    internal class TemplateComboBoxInfoObject
    {
        string fileName;
        string fullName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        public TemplateComboBoxInfoObject()
        {
        }

        public TemplateComboBoxInfoObject(string fileName, string fullName)
        {
            FileName = fileName;
            FullName = fullName;
        }
    }
}
