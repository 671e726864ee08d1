/*
 * Pairs a map name with its size, both held as plain strings.
 */
namespace Clean_ET {
    class MapEntry {

        public readonly string mapname;
        public readonly string size;

        /// <summary>
        /// Values are stored as given and, being readonly, never change after construction.
        /// </summary>
        public MapEntry(string mapname, string size)
        {
            this.mapname = mapname;
            this.size = size;
        }

    }
}
