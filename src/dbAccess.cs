/*
 * Opens one SQLite database file and runs fixed SELECT queries and caller-built DELETE, CREATE
 * TABLE and INSERT statements against it. OpenDB works out a file path for the current platform
 * and opens the connection. Each read method runs a query and returns an ArrayList of rows, where
 * each row is an inner ArrayList in a fixed column order, so callers read values by position.
 * Every method shares the connection, command and reader fields, so OpenDB must run before any
 * query and CloseDB must run last.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;
using Mono.Data.Sqlite;
using System.Data;

// Database access class

[System.Serializable]
public class dbAccess
{
	/// <summary>
	/// Connection string of the form "URI=file:&lt;path&gt;", built by OpenDB and used once to
	/// create dbcon.
	/// </summary>
	private string connection;
	/// <summary>
	/// The open connection that every query method shares; it is null before OpenDB and after
	/// CloseDB, and then CreateCommand throws NullReferenceException.
	/// </summary>
	private IDbConnection dbcon;
	/// <summary>
	/// Command and reader from the most recent call; each method overwrites both fields, and
	/// CloseDB closes only the last ones stored.
	/// </summary>
	private IDbCommand dbcmd;
	private IDataReader reader;

	/// <summary>
	/// p is a file name inside the app's bundled data. For example, p = "data.db" on iOS gives
	/// "URI=file:&lt;dataPath&gt;/Raw/data.db".
	/// </summary>
	public virtual void OpenDB(string p)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			// On iOS, Unity places StreamingAssets content under dataPath/Raw, so the database is
			// opened where it is bundled.
			connection = "URI=file:" + Application.dataPath + "/Raw/" + p;
			Debug.Log ("Connection String = " + connection);
		} else if (Application.platform == RuntimePlatform.Android) {
			// On Android, StreamingAssets files sit inside the APK and can't be opened as a plain
			// file path, so the bytes are copied out to persistentDataPath first.
			string dbPath = Application.persistentDataPath+"/"+p;
			// The jar:file URL points into the APK's assets folder, which is where Unity places
			// StreamingAssets on Android.
			var loadDb = new WWW("jar:file://" + Application.dataPath + "!/assets/" + p); //this is the path to your StreamingAssets in android
			// Spins on the calling thread until the load completes, because loadDb.bytes is not
			// ready before isDone.
			while (!loadDb.isDone) { }
			// then save to Application.persistentDataPath
			File.WriteAllBytes(dbPath, loadDb.bytes);
			// WriteAllBytes replaces the copy on every OpenDB call, so any rows written to the
			// copy in an earlier session are overwritten by the bundled file.
			connection = "URI=file:" + dbPath;
		} else {
			// Editor and desktop players open the file directly from StreamingAssets.
			connection = "URI=file:"+Application.streamingAssetsPath + "/" + p;
		}
		
		dbcon = new SqliteConnection(connection);
		// The connection stays open for all later queries until CloseDB.
		dbcon.Open();
	}

	/**
	 * Read full selected table
	 */
	public virtual ArrayList ReadFullTable(string selectedModelTableName)
	{
		// The table name is joined straight into the SQL, so it must be a valid table identifier.
		string sqlQuery = null;
		sqlQuery = "SELECT * FROM " + selectedModelTableName;
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			// Cells are read as boxed values in the table's declared column order, with DBNull for
			// NULL cells. For example, a 3-column table with 2 rows gives [[a,b,c],[d,e,f]], and
			// an empty table gives an empty list.
			for (int cc = 0; cc < reader.FieldCount; cc++) {
				row.Add(reader.GetValue(cc));
			}
			retValue.Add(row);
		}
		return retValue;
	}

	/** 
   	 * Read from groups table
     */
	public virtual ArrayList groupsReadDB()
	{
		string sqlQuery = null;
		// Each row holds id at index 0, then names at indexes 1 to 10 in the order en, it, fr, de,
		// jp, ko, zh, ru, es, pt, so index 5 is Japanese.
		sqlQuery = "SELECT id, en_name, it_name, fr_name, de_name, jp_name, ko_name, zh_name, ru_name, es_name, pt_name FROM groups ORDER BY sort ASC";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			// Convert.ToInt32 accepts the Int64 that the SQLite provider may box for INTEGER
			// columns, where a direct (int) cast would throw.
			int id = Convert.ToInt32(reader.GetValue(0));
			// The direct string cast throws InvalidCastException if the cell is NULL, so every
			// name column must hold text.
			string en_name = (string) reader.GetValue(1);
			string it_name = (string) reader.GetValue(2);
			string fr_name = (string) reader.GetValue(3);
			string de_name = (string) reader.GetValue(4);
			string jp_name = (string) reader.GetValue(5);
			string ko_name = (string) reader.GetValue(6);
			string zh_name = (string) reader.GetValue(7);
			string ru_name = (string) reader.GetValue(8);
			string es_name = (string) reader.GetValue(9);
			string pt_name = (string) reader.GetValue(10);
			row.Add(id);
			row.Add(en_name);
			row.Add(it_name);
			row.Add(fr_name);
			row.Add(de_name);
			row.Add(jp_name);
			row.Add(ko_name);
			row.Add(zh_name);
			row.Add(ru_name);
			row.Add(es_name);
			row.Add(pt_name);
			retValue.Add(row);
		}
		return retValue;
	}

	/**
	 * Read from scenes table
	 */
	public virtual ArrayList scenesReadDB(int groupId, int regionId)
	{
		string sqlQuery = null;
		// The ids go in as quoted text literals. SQLite converts them to integers when the column
		// has integer affinity, so '3' matches 3. Rows come out in the same 11-entry layout as
		// groupsReadDB.
		sqlQuery = "SELECT id, en_name, it_name, fr_name, de_name, jp_name, ko_name, zh_name, ru_name, es_name, pt_name FROM scenes WHERE group_id = '" + groupId + "' AND region_id = '" + regionId + "' ORDER BY sort ASC";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			int id = Convert.ToInt32(reader.GetValue(0));
			string en_name = (string) reader.GetValue(1);
			string it_name = (string) reader.GetValue(2);
			string fr_name = (string) reader.GetValue(3);
			string de_name = (string) reader.GetValue(4);
			string jp_name = (string) reader.GetValue(5);
			string ko_name = (string) reader.GetValue(6);
			string zh_name = (string) reader.GetValue(7);
			string ru_name = (string) reader.GetValue(8);
			string es_name = (string) reader.GetValue(9);
			string pt_name = (string) reader.GetValue(10);
			row.Add(id);
			row.Add(en_name);
			row.Add(it_name);
			row.Add(fr_name);
			row.Add(de_name);
			row.Add(jp_name);
			row.Add(ko_name);
			row.Add(zh_name);
			row.Add(ru_name);
			row.Add(es_name);
			row.Add(pt_name);
			retValue.Add(row);
		}
		return retValue;
	}

	/**
	 * Read from scenes table 'pins_bones_enabled' column
	 */
	public virtual ArrayList scenePinsEnabledReadDB(int sceneId)
	{
		string sqlQuery = null;
		// Normally gives a one-element list; it is empty when no scene has this id.
		sqlQuery = "SELECT pins_bones_enabled FROM scenes WHERE id = '"+sceneId+"'";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			// Convert.ToBoolean turns 0 into false and any nonzero number into true; a NULL cell
			// throws.
			bool pinsBonesEnabled = Convert.ToBoolean(reader.GetValue(0));
			retValue.Add(pinsBonesEnabled);
		}
		return retValue;
	}

	/**
	 * Read from 'pov' table
	 */
	public virtual ArrayList povReadDB(int sceneId)
	{
		string sqlQuery = null;
		// There is no ORDER BY, so row order is whatever SQLite returns. Each row is pov_number
		// followed by ten labels in the same language order as groupsReadDB.
		sqlQuery = "SELECT pov_number, en_label, it_label, fr_label, de_label, jp_label, ko_label, zh_label, ru_label, es_label, pt_label FROM pov WHERE scene_id = '" + sceneId + "'";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			int povNumber = Convert.ToInt32(reader.GetValue(0));
			string en_label = (string) reader.GetValue(1);
			string it_label = (string) reader.GetValue(2);
			string fr_label = (string) reader.GetValue(3);
			string de_label = (string) reader.GetValue(4);
			string jp_label = (string) reader.GetValue(5);
			string ko_label = (string) reader.GetValue(6);
			string zh_label = (string) reader.GetValue(7);
			string ru_label = (string) reader.GetValue(8);
			string es_label = (string) reader.GetValue(9);
			string pt_label = (string) reader.GetValue(10);
			row.Add(povNumber);
			row.Add(en_label);
			row.Add(it_label);
			row.Add(fr_label);
			row.Add(de_label);
			row.Add(jp_label);
			row.Add(ko_label);
			row.Add(zh_label);
			row.Add(ru_label);
			row.Add(es_label);
			row.Add(pt_label);
			retValue.Add(row);
		}
		return retValue;
	}

	/** 
	 * Read from details table by id
	 */
	public virtual ArrayList detailsReadDB(string selectedModelTableName, int modelId)
	{
		string sqlQuery = null;
		// SELECT * means the columns below are read by position. Columns 0 and 1 are skipped, and
		// positions 2 to 12 must be ten language descriptions followed by Latin, or GetValue
		// throws when the table has fewer than 13 columns.
		sqlQuery = "SELECT * FROM " + selectedModelTableName + " WHERE id = '" + modelId + "'";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			string description_en = (string) reader.GetValue(2);
			string description_it = (string) reader.GetValue(3);
			string description_fr = (string) reader.GetValue(4);
			string description_de = (string) reader.GetValue(5);
			string description_jp = (string) reader.GetValue(6);
			string description_ko = (string) reader.GetValue(7);
			string description_zh = (string) reader.GetValue(8);
			string description_ru = (string) reader.GetValue(9);
			string description_es = (string) reader.GetValue(10);
			string description_pt = (string) reader.GetValue(11);
			string description_latin = (string) reader.GetValue(12);
			row.Add(description_en);
			row.Add(description_it);
			row.Add(description_fr);
			row.Add(description_de);
			row.Add(description_jp);
			row.Add(description_ko);
			row.Add(description_zh);
			row.Add(description_ru);
			row.Add(description_es);
			row.Add(description_pt);
			row.Add(description_latin);
			retValue.Add(row);
		}
		return retValue;
	}

	/**
	 * Read from muscle details table by id
	 */
	public virtual ArrayList detailsMuscleReadDB(int modelId)
	{
		string sqlQuery = null;
		// Indexes 0 to 10 of each row match detailsReadDB. Origins follow at 11 to 14 (en, it, fr,
		// de) and Latin origin at 15, taken from table position 18, while position 17 is never
		// read, giving 16 entries per row.
		sqlQuery = "SELECT * FROM models_muscles WHERE id = '" + modelId + "'";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			string description_en = (string) reader.GetValue(2);
			string description_it = (string) reader.GetValue(3);
			string description_fr = (string) reader.GetValue(4);
			string description_de = (string) reader.GetValue(5);
			string description_jp = (string) reader.GetValue(6);
			string description_ko = (string) reader.GetValue(7);
			string description_zh = (string) reader.GetValue(8);
			string description_ru = (string) reader.GetValue(9);
			string description_es = (string) reader.GetValue(10);
			string description_pt = (string) reader.GetValue(11);
			string description_latin = (string) reader.GetValue(12);
			string origin_en = (string) reader.GetValue(13);
			string origin_it = (string) reader.GetValue(14);
			string origin_fr = (string) reader.GetValue(15);
			string origin_de = (string) reader.GetValue(16);
			string origin_latin = (string) reader.GetValue(18);
			row.Add(description_en);
			row.Add(description_it);
			row.Add(description_fr);
			row.Add(description_de);
			row.Add(description_jp);
			row.Add(description_ko);
			row.Add(description_zh);
			row.Add(description_ru);
			row.Add(description_es);
			row.Add(description_pt);
			row.Add(description_latin);
			row.Add(origin_en);
			row.Add(origin_it);
			row.Add(origin_fr);
			row.Add(origin_de);
			row.Add(origin_latin);
			retValue.Add(row);
		}
		return retValue;
	}

	/**
   	 * Read from pins detail table (bones and other info)
     */
	public virtual ArrayList detailsPinReadDB(string selectedPinTableName, int pinId)
	{
		string sqlQuery = null;
		// The columns are named, so positions 0 to 10 follow this SELECT list and the row ends
		// with latin_name at index 10. The table name comes from the caller and is joined in as
		// is.
		sqlQuery = "SELECT en_name, it_name, fr_name, de_name, jp_name, ko_name, zh_name, ru_name, es_name, pt_name, latin_name FROM " + selectedPinTableName + " WHERE id = '" + pinId + "'";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			string en_name = (string) reader.GetValue(0);
			string it_name = (string) reader.GetValue(1);
			string fr_name = (string) reader.GetValue(2);
			string de_name = (string) reader.GetValue(3);
			string jp_name = (string) reader.GetValue(4);
			string ko_name = (string) reader.GetValue(5);
			string zh_name = (string) reader.GetValue(6);
			string ru_name = (string) reader.GetValue(7);
			string es_name = (string) reader.GetValue(8);
			string pt_name = (string) reader.GetValue(9);
			string latin_name = (string) reader.GetValue(10);
			row.Add(en_name);
			row.Add(it_name);
			row.Add(fr_name);
			row.Add(de_name);
			row.Add(jp_name);
			row.Add(ko_name);
			row.Add(zh_name);
			row.Add(ru_name);
			row.Add(es_name);
			row.Add(pt_name);
			row.Add(latin_name);
			retValue.Add(row);
		}
		return retValue;
	}

	/** 
	 * Read muscles layers (fat, superficial, deep)
	 */
	public virtual ArrayList musclesLayersReadDB()
	{
		string sqlQuery = null;
		// Returns [id, layer] integer pairs for every row in models_muscles, in no set order.
		sqlQuery = "SELECT id, layer FROM models_muscles";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			int cod = Convert.ToInt32(reader.GetValue(0));
			int layer = Convert.ToInt32(reader.GetValue(1));
			row.Add(cod);
			row.Add(layer);
			retValue.Add(row);
		}
		return retValue;
	}

	/**
	 * Read from gallery table by id
	 */
	public virtual ArrayList galleryReadDB(int modelId, int groupId, string type)
	{
		string sqlQuery = null;
		// type is bound through the @type parameter rather than joined into the text. A null type
		// becomes "", so it matches only rows whose type is an empty string.
		sqlQuery = "SELECT id, en_label, it_label, fr_label, de_label, jp_label, ko_label, zh_label, ru_label, es_label, pt_label FROM gallery WHERE model_id = '" + modelId + "' AND group_id = '" + groupId + "' AND type = @type";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		// The parameter has to be added to dbcmd.Parameters before ExecuteReader, or SQLite
		// reports @type as unbound.
		IDbDataParameter typeParam = dbcmd.CreateParameter();
		typeParam.ParameterName = "@type";
		typeParam.Value = type ?? "";
		dbcmd.Parameters.Add(typeParam);
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			int id = Convert.ToInt32(reader.GetValue(0));
			string en_label = (string) reader.GetValue(1);
			string it_label = (string) reader.GetValue(2);
			string fr_label = (string) reader.GetValue(3);
			string de_label = (string) reader.GetValue(4);
			string jp_label = (string) reader.GetValue(5);
			string ko_label = (string) reader.GetValue(6);
			string zh_label = (string) reader.GetValue(7);
			string ru_label = (string) reader.GetValue(8);
			string es_label = (string) reader.GetValue(9);
			string pt_label = (string) reader.GetValue(10);
			row.Add(id);
			row.Add(en_label);
			row.Add(it_label);
			row.Add(fr_label);
			row.Add(de_label);
			row.Add(jp_label);
			row.Add(ko_label);
			row.Add(zh_label);
			row.Add(ru_label);
			row.Add(es_label);
			row.Add(pt_label);
			retValue.Add(row);
		}
		return retValue;
	}

	/**
   	 * Read from gallerypin table by id
     */
	public virtual ArrayList galleryPinReadDB(int pinId, string selectedPinGroupName)
	{
		string sqlQuery = null;
		// Same as galleryReadDB, with the group name bound through @groupName; null becomes "".
		sqlQuery = "SELECT id, en_label, it_label, fr_label, de_label, jp_label, ko_label, zh_label, ru_label, es_label, pt_label FROM galleryPin WHERE pin_id = '" + pinId + "' AND group_name = @groupName";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		IDbDataParameter groupNameParam = dbcmd.CreateParameter();
		groupNameParam.ParameterName = "@groupName";
		groupNameParam.Value = selectedPinGroupName ?? "";
		dbcmd.Parameters.Add(groupNameParam);
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			int id = Convert.ToInt32(reader.GetValue(0));
			string en_label = (string) reader.GetValue(1);
			string it_label = (string) reader.GetValue(2);
			string fr_label = (string) reader.GetValue(3);
			string de_label = (string) reader.GetValue(4);
			string jp_label = (string) reader.GetValue(5);
			string ko_label = (string) reader.GetValue(6);
			string zh_label = (string) reader.GetValue(7);
			string ru_label = (string) reader.GetValue(8);
			string es_label = (string) reader.GetValue(9);
			string pt_label = (string) reader.GetValue(10);
			row.Add(id);
			row.Add(en_label);
			row.Add(it_label);
			row.Add(fr_label);
			row.Add(de_label);
			row.Add(jp_label);
			row.Add(ko_label);
			row.Add(zh_label);
			row.Add(ru_label);
			row.Add(es_label);
			row.Add(pt_label);
			retValue.Add(row);
		}
		return retValue;
	}

	/**
	 * Read selected item group id
	 */
	public virtual ArrayList selectedModelGroupIdReadDB(string selectedModelTableName, int selectedModelId)
	{
		string sqlQuery = null;
		// Usually gives a single group id; it is empty when no row has this id, and the table name
		// is joined in unchecked.
		sqlQuery = "SELECT group_id FROM " + selectedModelTableName + " WHERE id = '" + selectedModelId + "'";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			int group_id = Convert.ToInt32(reader.GetValue(0));
			retValue.Add(group_id);
		}
		return retValue;
	}

	/**
	 * Read from store table
	 */
	public virtual ArrayList storeReadDB()
	{
		string sqlQuery = null;
		// Read by position from SELECT *. Column 0 and column 2 are skipped, column 1 is the
		// category, 3 to 12 are titles and 13 is the price.
		sqlQuery = "SELECT * FROM store ORDER BY sort ASC";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		ArrayList retValue = new ArrayList();
		while (reader.Read()) {
			ArrayList row = new ArrayList();
			int cat = Convert.ToInt32(reader.GetValue(1));
			string title_en = (string) reader.GetValue(3);
			string title_it = (string) reader.GetValue(4);
			string title_fr = (string) reader.GetValue(5);
			string title_de = (string) reader.GetValue(6);
			// Here Korean comes before Japanese, unlike the other methods, so in each row index 5
			// is ko and index 6 is jp.
			string title_ko = (string) reader.GetValue(7);
			string title_jp = (string) reader.GetValue(8);
			string title_zh = (string) reader.GetValue(9);
			string title_ru = (string) reader.GetValue(10);
			string title_es = (string) reader.GetValue(11);
			string title_pt = (string) reader.GetValue(12);
			// The price is cast to string, so the cell must hold text; a numeric or NULL price
			// throws InvalidCastException.
			string price = (string) reader.GetValue(13);
			row.Add(cat);
			row.Add(title_en);
			row.Add(title_it);
			row.Add(title_fr);
			row.Add(title_de);
			row.Add(title_ko);
			row.Add(title_jp);
			row.Add(title_zh);
			row.Add(title_ru);
			row.Add(title_es);
			row.Add(title_pt);
			row.Add(price);
			retValue.Add(row);
		}
		return retValue;
	}

	/**
	 * Delete all contents of a table
	 */
	public virtual void DeleteTableContents(string selectedModelTableName)
	{
		string sqlQuery = null;
		// With no WHERE clause, every row is removed but the table itself remains. ExecuteReader
		// is used only to run the statement, and its reader is left in the field for CloseDB.
		sqlQuery = "DELETE FROM " + selectedModelTableName;
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
	}

	/** 
	 * Creating table
	 * 
	 * Syntax: `name` table name. `col` table columns. `colType` columns types
	 */
	public virtual void CreateTable(string name, UnityScript.Lang.Array col, UnityScript.Lang.Array colType)
	{
		string sqlQuery = null;
		// col and colType are paired by index. For example, col ["id","name"] with colType
		// ["INTEGER","TEXT"] gives "CREATE TABLE t(id INTEGER, name TEXT)". col needs at least one
		// entry and colType at least as many as col, and SQLite raises an error if the table
		// already exists.
		sqlQuery = "CREATE TABLE " + name + "(" + col[0] + " " + colType[0];
		for (int i = 1; i < col.length; i++) {
			sqlQuery += ", " + col[i] + " " + colType[i];
		}
		sqlQuery += ")";
		
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
	}

	/** 
	 * Insert into one table row
	 * 
	 * Syntax: `selectedModelTableName` table name. `colName` name of the table column, `value` 
	 */
	public virtual void InsertIntoSingle(string selectedModelTableName, string colName, string value)
	{
		string sqlQuery = null;
		// value goes into the SQL verbatim, so text must arrive already quoted. For example, value
		// "'abc'" gives VALUES ('abc').
		sqlQuery = "INSERT INTO " + selectedModelTableName + "(" + colName + ") " + "VALUES (" + value + ")";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
	}

	/**
	 * Insert into specific columns
	 * 
	 * Syntax: `selectedModelTableName` table name. `col` table columns. `values` values	
	 */
	public virtual void InsertIntoSpecific(string selectedModelTableName, UnityScript.Lang.Array col, UnityScript.Lang.Array values)
	{
		string sqlQuery = null;
		// Columns and values are joined separately. For example, ["a","b"] with ["1","'x'"] gives
		// "INSERT INTO t(a, b) VALUES (1, 'x')". Both arrays need at least one entry, and SQLite
		// rejects mismatched counts.
		sqlQuery = "INSERT INTO " + selectedModelTableName + "(" + col[0];
		for (int i = 1; i < col.length; i++) {
			sqlQuery += ", " + col[i];
		}
		sqlQuery += ") VALUES (" + values[0];
		for (int i = 1; i < values.length; i++) {
			sqlQuery += ", " + values[i];
		}
		sqlQuery += ")";
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
	}

	/** 
	 * Insert into one table (all colums must match table)
	 * 
	 * Syntax: `selectedModelTableName` table name, `values` values
	 */
	public virtual void InsertInto(string selectedModelTableName, UnityScript.Lang.Array values)
	{
		string sqlQuery = null;
		// Without a column list, values must supply every column of the table in declared order,
		// with text pre-quoted as in InsertIntoSingle.
		sqlQuery = "INSERT INTO " + selectedModelTableName + " VALUES (" + values[0];
		for (int i = 1; i < values.length; i++) {
			sqlQuery += ", " + values[i];
		}
		sqlQuery += ")";
		
		dbcmd = dbcon.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
	}

	/// <summary>
	/// Releases the reader, then the command, then the connection. The null checks let it run even
	/// if no query was made, but dbcon.Close throws if OpenDB never ran or if CloseDB is called
	/// twice. OpenDB must run again before the next query.
	/// </summary>
	public virtual void CloseDB()
	{
		// clean up
		reader?.Close();
		reader = null;
		dbcmd?.Dispose();
		dbcmd = null;
		// The connection is closed last because the reader and the command both depend on it.
		dbcon.Close();
		dbcon = null;
	}
}
