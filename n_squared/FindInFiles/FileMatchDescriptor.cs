namespace n_squared.FindInFiles
{
    /// <summary>
    /// One row of the Find In Files grid: a file and the text around its first match.
    /// </summary>
    public class FileMatchDescriptor
    {
        private string m_FileName;
        private string m_MatchedText;

        public FileMatchDescriptor(string a_FileName, string a_MatchedText)
        {
            m_FileName = a_FileName;
            m_MatchedText = a_MatchedText;
        }

        public string FileName
        {
            get { return m_FileName; }
        }

        public string MatchedText
        {
            get { return m_MatchedText; }
        }
    }
}
