/*
 * Checks the settings life cycle: defaults on a first run, values kept from an existing file, and
 * the window opening and closing at the saved game position. It also checks that SaveUIForm stores
 * only the main bounds, and the token format.
 */
using System.Drawing;
using System.IO;
using System.Text.Json;
using SequenceEngine;
using Xunit;

namespace SequencePlay.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstRunWritesDefaultsAndTheWindowKeepsItsPlace()
        {
            // With no file, GetAppSettings falls back to defaults: Friendly mode, hints and
            // graphics on, and bounds 500, 500, 443 by 422.
            File.Delete(FormRunner.SettingsPath);
            AppSettings settings = AppHelper.GetAppSettings();
            Assert.Equal(PlayMode_Enum.Friendly, settings.PlayMode);
            Assert.True(settings.ShowHints && settings.ShowGraphics);
            Assert.Equal(new Rectangle(500, 500, 443, 422), new Rectangle(settings.X, settings.Y, settings.W, settings.H));

            // A file that is there keeps its own values.
            FormRunner.WriteSettings(PlayMode_Enum.Player1Vscomputer);
            settings = AppHelper.GetAppSettings();
            Assert.Equal(PlayMode_Enum.Player1Vscomputer, settings.PlayMode);
            Assert.False(settings.ShowGraphics);

            // The form opens at GameX/GameY (120, 80); moving it and closing writes the new
            // position back.
            frmSequence form = FormRunner.Start(PlayMode_Enum.Player1Vscomputer);
            Assert.Equal(new Point(120, 80), form.Location);
            form.Location = new Point(210, 170);
            form.Close();
            AppSettings saved = JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(FormRunner.SettingsPath));
            Assert.Equal(new Point(210, 170), new Point(saved.GameX, saved.GameY));

            // SaveUIForm stores X, Y, W and H and leaves GameX as the close wrote it.
            AppHelper.SaveUIForm(new Point(5, 6), new Size(300, 200));
            saved = AppHelper.GetAppSettings();
            Assert.Equal(new Rectangle(5, 6, 300, 200), new Rectangle(saved.X, saved.Y, saved.W, saved.H));
            Assert.Equal(210, saved.GameX);

            // Six digits, the first never zero.
            Assert.Matches("^[1-9][0-9]{5}$", AppHelper.GenerateToken());
        }
    }
}
