/*
 * Moves the backup selection between the file_browser_state table of the global database and a
 * FileBrowserStatePersistence, storing each path with a 0/1 checked flag.
 */
using RalraRex.Models;

namespace RalraRex.DatabaseV2
{
    /// <summary>Loads and stores the backup selection (the file_browser_state table).</summary>
    public static class StatePersistence
    {
        public static FileBrowserStatePersistence getStatePersistence()
        {
            FileBrowserStatePersistence state = new FileBrowserStatePersistence();
            foreach (object[] row in DB.globalDb.query("SELECT path, checked FROM file_browser_state"))
                state.setDirCheckState((string)row[0], System.Convert.ToInt64(row[1]) != 0);
            // Loading goes through setDirCheckState, which marks changes, so the flag is cleared
            // afterwards to show the state matches the table.
            state.changesMade = false;
            return state;
        }

        /// <summary>Replaces the stored selection with the given one.</summary>
        public static void setStatePersistence(FileBrowserStatePersistence state)
        {
            DB.globalDb.transaction(connection =>
            {
                // Every row is deleted before the inserts, inside one transaction. The table ends
                // up exactly equal to the given selection, or unchanged if the transaction fails.
                using (var delete = DB.prepare(connection, "DELETE FROM file_browser_state"))
                    delete.ExecuteNonQuery();
                foreach (var entry in state.states)
                {
                    using (var insert = DB.prepare(connection, "INSERT INTO file_browser_state (path, checked) VALUES (@p0, @p1)", entry.Key, entry.Value ? 1 : 0))
                        insert.ExecuteNonQuery();
                }
            });
        }
    }
}
