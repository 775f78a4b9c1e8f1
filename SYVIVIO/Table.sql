-- Schema of Table.mdb, the table-template library; the build makes the file from it with sqlite3.
CREATE TABLE TabName (TableID INTEGER PRIMARY KEY, TabName TEXT,
  Key1 TEXT DEFAULT '*无*', Order1 BIT DEFAULT 1, Space1 INTEGER DEFAULT 0,
  Key2 TEXT DEFAULT '*无*', Order2 BIT DEFAULT 1, Space2 INTEGER DEFAULT 0,
  Key3 TEXT DEFAULT '*无*', Order3 BIT DEFAULT 1, Space3 INTEGER DEFAULT 0,
  ClassKey1 TEXT DEFAULT '*无*', ClassKey2 TEXT DEFAULT '*无*', ClassKey3 TEXT DEFAULT '*无*');
CREATE TABLE InputTable (TabID INTEGER, InRecName TEXT, InRecIndex INTEGER, RecType TEXT,
  Operator1 TEXT DEFAULT '0', Condition TEXT DEFAULT '0', Operator2 TEXT DEFAULT '0');
CREATE TABLE OutputTable (TabID INTEGER, OutRecName TEXT, OutRecIndex INTEGER, RecType TEXT,
  ConditionDef TEXT DEFAULT '无关系', Expression TEXT DEFAULT '%N');
INSERT INTO TabName (TabName) VALUES ('明细表');
