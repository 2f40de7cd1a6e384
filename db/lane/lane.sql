-- The database of a lane PC, as the server reaches it (LaneDbAppSetting): the DTSL list of the
-- tables the lane has received from the server, and the backups its agent has taken.
CREATE TABLE IF NOT EXISTS dtsltableslist (
  ID INT AUTO_INCREMENT PRIMARY KEY, LaneNo INT NOT NULL, TableValue INT NOT NULL,
  TablesName VARCHAR(100), TFDStatus INT NOT NULL DEFAULT 0, LastReceived DATETIME NULL
);
CREATE TABLE IF NOT EXISTS lanebackuplog (
  ID INT AUTO_INCREMENT PRIMARY KEY, BackupFile VARCHAR(500), BackupTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
