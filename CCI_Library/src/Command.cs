namespace CCI_Library
{
    /// <summary>
    /// One command as text; the transport adds its own line ending.
    /// </summary>
    public class Command
    {
        private string data;

        public Command(string data)
        {
            this.data = data;
        }

        public string GetData()
        {
            return this.data;
        }
    }
}
