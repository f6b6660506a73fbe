/*
 * Serialises a two-group palette the way the server sends it, answers the colour palette request
 * with it and reads it back through ColorPalette, including id lookup and copying.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class ColorPaletteTests
{
    [Fact]
    public void PaletteFromTheServerReadsEachGroupsColoursAndFindsGroupsByTheirId()
    {
        using GuiScene scene = new GuiScene();
        MemoryStream data = new MemoryStream();
        using (BinaryWriter writer = new BinaryWriter(data))
        {
            // Layout: group count, then per group nine colour bytes followed by a player-colour
            // flag.
            writer.Write(2);
            writer.Write(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            writer.Write(true);
            writer.Write(new byte[] { 10, 20, 30, 40, 50, 60, 70, 80, 90 });
            writer.Write(false);
        }
        scene.Answer(WebServicesOperationCode.ColorPalette, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.PaletteData, data.ToArray() }, { (byte)WebServicesParameterCode.PaletteIds, new byte[] { 5, 9 } } });
        TaskService<ColorPalette> task = new ServiceRequestFactoryImpl().Create<IColorPaletteRequest>().AsTask();
        task.Execute();
        GuiScene.Frames(3);

        ColorPalette palette = task.result;
        Assert.Equal(2, palette.GetCount());
        // Nine bytes give three colours, so bytes 1 to 3 make primary and 7 to 9 tertiary, each
        // with alpha 255.
        Assert.Equal((new Color32(1, 2, 3, 255), new Color32(7, 8, 9, 255), true), (palette[0].primary, palette[0].tertiary, palette[0].IsPlayerColor()));
        // PaletteIds maps group 0 to id 5 and group 1 to id 9, so FindByValue(9) returns the
        // second group, whose secondary is bytes 40, 50, 60.
        PlanetColor found = palette.FindByValue(9);
        Assert.Equal((1, new Color32(40, 50, 60, 255), false), (found.index, found.secondary, found.IsPlayerColor()));
        // 7 is not one of the ids, so the lookup throws.
        Assert.Throws<Exception>(() => palette.FindByValue(7));
        ColorPalette copy = new ColorPalette(palette);
        Assert.Equal((2, (byte)9, palette[1]), (copy.GetCount(), copy.GetIndexByte(1), copy[1]));
    }
}
