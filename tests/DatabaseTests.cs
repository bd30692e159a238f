/*
 * Checks dbAccess against SQLite twice: once on a throwaway database it builds itself, and once on
 * the app's own database. For the app's database, each reader must return rows of ArrayLists whose
 * columns have the order and types that Camera_Script indexes into. The first test points
 * Application.dataPath at a temporary folder and must restore it in finally, because the second
 * test and the scene tests open the app's database relative to that path. Rows are joined with
 * pipes, so a whole row compares in one assertion.
 */
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Array = UnityScript.Lang.Array;

// dbAccess through the real Mono.Data.Sqlite: on a database the test makes, and on the app's own.
public class DatabaseTests
{
    [Fact]
    public void DbAccessCreatesInsertsReadsDeletesAndCloses()
    {
        // A fresh GUID-named folder gives every run an empty database, so the three inserted rows
        // are the only rows read back.
        string dir = Path.Combine(Path.GetTempPath(), "db-" + System.Guid.NewGuid());
        // OpenDB puts the file under dataPath/StreamingAssets, as the File.Exists check after
        // CloseDB shows, so that subfolder must exist first.
        Directory.CreateDirectory(dir + "/StreamingAssets");
        Application.dataPath = dir;
        try
        {
            var db = new dbAccess();
            db.OpenDB("test.sqlite");
            // Column names and column types are two parallel Arrays matched by position: id is
            // INTEGER, name is TEXT, layer is INTEGER.
            db.CreateTable("parts", new Array(new object[] { "id", "name", "layer" }), new Array(new object[] { "INTEGER", "TEXT", "INTEGER" }));
            // Text values carry their own single quotes because they go into the SQL as literals;
            // 'Masseter' reads back as Masseter.
            db.InsertInto("parts", new Array(new object[] { 1, "'Masseter'", 3 }));
            // InsertIntoSingle fills one column and InsertIntoSpecific fills a chosen subset; the
            // columns they leave out stay empty.
            db.InsertIntoSingle("parts", "name", "'Temporalis'");
            db.InsertIntoSpecific("parts", new Array(new object[] { "id", "layer" }), new Array(new object[] { 3, 1 }));
            // Missing values join as empty fields, so the second row, with only a name, renders as
            // "|Temporalis|".
            var rows = db.ReadFullTable("parts").Cast<ArrayList>().Select(r => string.Join("|", r.Cast<object>())).ToArray();
            Assert.Equal(new[] { "1|Masseter|3", "|Temporalis|", "3||1" }, rows);

            // The rows are removed but the table stays, which is why ReadFullTable still succeeds
            // and comes back empty.
            db.DeleteTableContents("parts");
            Assert.Empty(db.ReadFullTable("parts"));
            db.CloseDB();
            Assert.True(File.Exists(dir + "/StreamingAssets/test.sqlite"));
        }
        finally
        {
            // Restores the data path to the test output folder without its trailing slash, so the
            // tests that follow find the app's database again.
            Application.dataPath = System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        }
    }

    /// <summary>
    /// Flattens a row to pipe-joined text; empty values become empty fields.
    /// </summary>
    static string Row(ArrayList row) => string.Join("|", row.Cast<object>());

    [Fact]
    public void SampleDatabaseRowsAreShapedAsCameraScriptReadsThem()
    {
        var db = new dbAccess();
        db.OpenDB("MuscularSystem.sqlite");
        var groups = db.groupsReadDB().Cast<ArrayList>().ToArray();
        // Group ids come back in the database's stored order, not sorted, so the order 1, 2, 6, 4,
        // 5 is part of the check.
        Assert.Equal(new object[] { 1, 2, 6, 4, 5 }, groups.Select(g => g[0]));
        Assert.Equal(new[] { "Bones", "Muscles", "Nerves", "Veins", "Arteries" }, groups.Select(g => (string)g[1]));
        foreach (int region in new[] { 1, 2, 3, 4 })
            Assert.NotEmpty(db.scenesReadDB(2, region));
        // A scene row is its id followed by the scene name in ten languages.
        Assert.Equal("5|Skull|Cranio|Crâne|Schädel|頭蓋骨|두개골|颅骨|Череп|Cráneo|Crânio", Row((ArrayList)db.scenesReadDB(1, 1)[0]));
        Assert.Equal(new object[] { true }, db.scenePinsEnabledReadDB(1).Cast<object>());
        Assert.Equal(new object[] { 1, 2 }, db.povReadDB(1).Cast<ArrayList>().Select(p => p[0]));
        Assert.Empty(db.povReadDB(2));
        Assert.Equal("Masseter|Massetere|Masséter|Kaumuskel|咬筋|깨물근|咬肌|Жевательная мышца|Masetero|Masseter|Musculus masseter",
            Row((ArrayList)db.detailsReadDB("models_muscles", 1)[0]));
        Assert.Equal("Facial nerve", ((ArrayList)db.detailsReadDB("models_nerves", 1)[0])[0]);
        var muscle = (ArrayList)db.detailsMuscleReadDB(3)[0];
        // Columns 11 to 15 of a muscle row hold the origin text in five languages.
        Assert.Equal(new object[] { "Temporal fossa", "Fossa temporale", "Fosse temporale", "Schläfengrube", "Fossa temporalis" }, muscle.GetRange(11, 5).Cast<object>());
        // Each pair is a muscle id and its layer, so the layers run from 1 to 3.
        Assert.Equal(new[] { "1|3", "2|3", "3|2", "4|2", "5|1" }, db.musclesLayersReadDB().Cast<ArrayList>().Select(Row));
        Assert.Equal("Parotid duct", ((ArrayList)db.detailsPinReadDB("pins_muscles", 1)[0])[0]);
        Assert.Equal("Foramen mentale", ((ArrayList)db.detailsPinReadDB("pins_bones", 1)[0])[10]);
        Assert.Equal("Masseter, lateral view", ((ArrayList)db.galleryReadDB(1, 2, "name")[0])[1]);
        Assert.Empty(db.galleryReadDB(1, 2, "origin"));
        Assert.Equal("Forame mentale, veduta laterale", ((ArrayList)db.galleryPinReadDB(1, "bones")[0])[2]);
        Assert.Equal(new object[] { 6 }, db.selectedModelGroupIdReadDB("models_nerves", 1).Cast<object>());
        var store = db.storeReadDB().Cast<ArrayList>().ToArray();
        Assert.Equal("3|Muscular System|Sistema Muscolare|Système Musculaire|Muskulatursystem|筋肉系|근육계통|肌肉系统|Мышечная система|Sistema Muscular|Sistema Muscular|Full", Row(store[2]));
        Assert.Equal(new[] { "Full", "Lite", "Full", "Lite", "Full", "Full" }, store.Select(s => (string)s[11]));
        db.CloseDB();
    }
}
