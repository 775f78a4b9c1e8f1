/*
 * Checks how ZwWpfHelp reads a button style string and maps a command ID to its extended tooltip
 * names, how MyDictionaryKey matches, and how the shared resource centre opens a resource library
 * from a language folder under the program path. The resource test changes a static path and puts
 * it back in finally, so later tests see the old value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using Xunit;
using ZwRibbonBase;

namespace ZwRibbonBase.Tests
{
    public class HelpAndResourceTests
    {
        /// <summary>
        /// Null and empty give the default eLargeWithText, and matching ignores case and the
        /// underscore. "Small" gives a size but no text part, and it falls back to the default
        /// rather than to a small style.
        /// </summary>
        [Theory]
        [InlineData(null, EnumCmdButtonStyle.eLargeWithText)]
        [InlineData("", EnumCmdButtonStyle.eLargeWithText)]
        [InlineData("LargeWithText", EnumCmdButtonStyle.eLargeWithText)]
        [InlineData("large_withouttext", EnumCmdButtonStyle.eLargeWithoutText)]
        [InlineData("SmallWithText", EnumCmdButtonStyle.eSmallWithText)]
        [InlineData("SMALLWITHOUTTEXT", EnumCmdButtonStyle.eSmallWithoutText)]
        [InlineData("Small", EnumCmdButtonStyle.eLargeWithText)]
        public void String2ButtonStyle_ReadsSizeAndText(string sStyle, EnumCmdButtonStyle expected)
        {
            Assert.Equal(expected, ZwWpfHelp.String2ButtonStyle(sStyle));
        }

        [Fact]
        public void ExtendedTooltip_StringAndImageNames()
        {
            // A known command ID maps to a string resource ID for its tooltip text. It also maps
            // to an image name that gains the suffix _LIGHT when the second argument is true.
            Assert.Equal("ID_RB4700", ZwWpfHelp.getExtTipString("ID_Line"));
            Assert.Equal("ZWRC_LINE_TIP", ZwWpfHelp.getExtTipImgName("ID_Line", false));
            Assert.Equal("ZWRC_LINE_TIP_LIGHT", ZwWpfHelp.getExtTipImgName("ID_Line", true));
            // Known command without images, unknown or differently cased command, no command.
            Assert.Equal("", ZwWpfHelp.getExtTipImgName("ID_Dimedit", true));
            Assert.Equal("ID_RB4887", ZwWpfHelp.getExtTipString("ID_Dimedit"));
            Assert.Equal("", ZwWpfHelp.getExtTipString("id_line"));
            Assert.Equal("", ZwWpfHelp.getExtTipImgName(null, false));
        }

        [Fact]
        public void ChildKey_NeedsSameUidAndSameControl()
        {
            object control = new object();
            Dictionary<MyDictionaryKey, string> children = new Dictionary<MyDictionaryKey, string>();
            // A key matches only when both the uid and the control are equal. A plain object
            // compares by reference, so the same uid under a new object makes a second key and Add
            // does not throw.
            children.Add(new MyDictionaryKey("ID_Line", control), "line");
            children.Add(new MyDictionaryKey("ID_Line", new object()), "other control");

            Assert.Equal("line", children[new MyDictionaryKey("ID_Line", control)]);
            Assert.False(children.ContainsKey(new MyDictionaryKey("ID_Arc", control)));
            Assert.Equal(2, children.Count);
        }

        [Fact]
        public void ResourceCenter_OpensManagedLibraryInResourceFolder()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "ZwRibbonBaseTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sDir, "ENU"));
            // m_sCyvovelProgramPath is static and used by the shared m_ResCenter, so its old value
            // is saved here for the finally block.
            string sOldPath = ZwWpfHelp.m_sCyvovelProgramPath;
            try
            {
                // ResourceWriter writes a binary .NET resource file, named with NETResFileExtName.
                // The test expects the centre to find it when asked for ZwRibbonControlRes.dll.
                using (ResourceWriter writer = new ResourceWriter(Path.Combine(sDir, "ENU", "ZwRibbonControlRes" + ZwWpfHelp.NETResFileExtName)))
                    writer.AddResource("ID_RB2220", "Restore");

                ZwWpfHelp.m_sCyvovelProgramPath = sDir;
                ZwResourceCenter center = ZwWpfHelp.m_ResCenter;
                center.SetResourceFilesDirectory("ENU");

                Assert.Null(center.CreateResourceLibrary("Missing.dll", true, "Missing"));
                IResource res = center.CreateResourceLibrary("ZwRibbonControlRes.dll", true, "ZwRibbonControlRes");
                Assert.NotNull(res);
                // A successful open makes this the centre's current library, and the centre's own
                // getResourceString reads through it.
                Assert.Same(res, center.ResourceLibrary);
                Assert.Equal("Restore", res.getResourceString("ID_RB2220"));
                Assert.Equal("Restore", center.getResourceString("ID_RB2220"));
                Assert.Null(res.getResourceString("ID_RB0000"));
                Assert.Null(res.getResourceBitmap("ID_RB2220", System.Drawing.Size.Empty));
                // Disposed inside try, so the library is closed before finally deletes the folder.
                res.Dispose();
            }
            finally
            {
                ZwWpfHelp.m_sCyvovelProgramPath = sOldPath;
                Directory.Delete(sDir, true);
            }
        }
    }
}
