namespace RaltaRen
{
    /// <summary>
    /// One command of the undo or redo history, as an item of the undo or redo list shows it: its
    /// local name, and the snapshot of the drawing before it (-1: none).
    /// </summary>
    public class CommandInfo
    {
        public string sGlobalName;
        public string sLocalName;
        public int iSnapshotId;

        public CommandInfo(string globalName, string localName, int snapshotId)
        {
            sGlobalName = globalName;
            sLocalName = localName;
            iSnapshotId = snapshotId;
        }

        public override string ToString()
        {
            return sLocalName;
        }
    }
}
