-- The database of a lane PC, as the server reaches it (LaneDbAppSetting): the DTSL list of the
-- tables the lane has received from the server, the backups its agent has taken, and the lane's
-- operation shifts and transactions (the server's tables of the same names, which transaction
-- match synchronises from here; this database is the server's <db> with "_lane" added).
CREATE TABLE IF NOT EXISTS dtsltableslist (
  ID INT AUTO_INCREMENT PRIMARY KEY, LaneNo INT NOT NULL, TableValue INT NOT NULL,
  TablesName VARCHAR(100), TFDStatus INT NOT NULL DEFAULT 0, LastReceived DATETIME NULL
);
CREATE TABLE IF NOT EXISTS lanebackuplog (
  ID INT AUTO_INCREMENT PRIMARY KEY, BackupFile VARCHAR(500), BackupTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
SET @lane_server = LEFT(DATABASE(), CHAR_LENGTH(DATABASE()) - 5);
SET @lane_sql = CONCAT('CREATE TABLE IF NOT EXISTS laneoperationshift LIKE `', @lane_server, '`.laneoperationshift');
PREPARE lane_stmt FROM @lane_sql; EXECUTE lane_stmt; DEALLOCATE PREPARE lane_stmt;
SET @lane_sql = CONCAT('CREATE TABLE IF NOT EXISTS lanetransactions LIKE `', @lane_server, '`.lanetransactions');
PREPARE lane_stmt FROM @lane_sql; EXECUTE lane_stmt; DEALLOCATE PREPARE lane_stmt;
