/*
 * Runs one SQL statement with no parameters on the given database and returns the affected-row
 * count from ExecuteNonQuery.
 */
namespace RalraRex.DatabaseV2
{
    public static class StandardQueries
    {
        public static int executeNonQuery(string sql, DB db)
        {
            return db.execute(sql);
        }
    }
}
