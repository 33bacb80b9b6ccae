-- The program's SQLite database (config/RalraRex.db beside the program).
CREATE TABLE IF NOT EXISTS settings (name TEXT PRIMARY KEY, value TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS kv_store (key TEXT PRIMARY KEY, value TEXT NOT NULL);
-- The folders chosen for backup: checked = 1 backs the folder up, 0 leaves it out.
CREATE TABLE IF NOT EXISTS file_browser_state (path TEXT PRIMARY KEY, checked INTEGER NOT NULL);
-- What the backup engine has seen of each file; emptied when setup chooses a new selection.
CREATE TABLE IF NOT EXISTS file_journal (path TEXT NOT NULL);
