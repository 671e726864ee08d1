namespace Clean_ET
{
    /// <summary>
    /// One entry of the server combo box: the server's name and whether it is active.
    /// </summary>
    public class ServerItem
    {
        public readonly string Text;
        public readonly bool Checked;

        public ServerItem(string Text, bool Checked)
        {
            this.Text = Text;
            this.Checked = Checked;
        }

        // The combo box shows this text.
        public override string ToString()
        {
            return Text;
        }
    }
}
