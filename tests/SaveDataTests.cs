/*
 * Checks the JSON helpers and file storage used for saves. The first test encodes nested values,
 * saves them to a file, reads them back and checks each value and type. The second test adds named
 * fields to an array and checks that it prints and parses as an object. The third test checks that
 * a history file written by a first launch is read back, with ten entries, by a second launch.
 */
using System.Collections;
using System.Collections.Generic;
using GameStart;
using TorlaDex.Extension;
using UnityStandIn;
using Xunit;

public class SaveDataTests
{
    [Fact]
    public void EncodedDataSavedToAFileDecodesBackToTheSameValues()
    {
        Launch.Fresh(Launch.NewDataFolder());
        Dictionary<string, object> lData = new Dictionary<string, object>
        {
            { "name", "Lucky \"Arrow\"" },
            { "odds", 4.5 },
            { "won", true },
            { "results", new ArrayList { 3, "DNF", false } },
            { "owner", new Dictionary<string, object> { { "stable", "Royal" }, { "horses", 12 } } }
        };
        CEditorFileHandler.SaveFiledata("Saves", "Horse", JSONObjectExt.encode(lData));

        JSONObject lRead = JSONObjectExt.decode(CEditorFileHandler.GetFileData("Saves", "Horse"));
        Assert.Equal("Lucky \"Arrow\"", lRead.GetField("name").str);
        Assert.Equal(4.5, lRead.GetField("odds").n);
        Assert.True(lRead.GetField("won").b);
        JSONObject lResults = lRead.GetField("results");
        Assert.Equal(3, lResults.Count);
        // The integer 3 reads back as the number 3.0.
        Assert.Equal(3.0, lResults.list[0].n);
        Assert.Equal("DNF", lResults.list[1].str);
        // false keeps its BOOL type when it is read back.
        Assert.Equal(JSONObject.Type.BOOL, lResults.list[2].type);
        Assert.Equal(12.0, lRead.GetField("owner").GetField("horses").n);
        // A field that was never saved reads as null.
        Assert.Null(lRead.GetField("missing"));
    }

    [Fact]
    public void FieldsAddedToAnArrayMakeAnObject()
    {
        JSONObject lItem = new JSONObject(JSONObject.Type.ARRAY);
        // Named fields are added to a node typed as ARRAY.
        lItem.AddField("0", 3);
        lItem.AddField("Position", "5");
        JSONObject lRead = new JSONObject(lItem.print());
        Assert.Equal(JSONObject.Type.OBJECT, lRead.type);
        Assert.Equal("5", lRead.GetField("Position").str);
        // An empty string parses to a NULL node.
        Assert.Equal(JSONObject.Type.NULL, new JSONObject("").type);
    }

    [Fact]
    public void TheHistoryFileOfAFirstLaunchIsReadByTheNextLaunch()
    {
        string lFolder = Launch.NewDataFolder();
        Launch.Game(lFolder);
        Assert.Equal(10, PlayerHistoryManager.m_Instance._PlayerDetails.Count);
        Launch.Game(lFolder, 2);
        Assert.Equal(10, PlayerHistoryManager.m_Instance._PlayerDetails.Count);
        // Entries that hold no race show "--" as their track number.
        Assert.All(PlayerHistoryManager.m_Instance._PlayerDetails, d => Assert.Equal("--", d._TrackNumber));
        Assert.Empty(Host.NewErrors());
    }
}
