/*
 * Checks the start sequence and the three main menu rows, each on a fresh game. The logo and title
 * advance on their own until OpenMenu can press Enter. On the menu, chosenskin follows the
 * highlighted row and wraps at both ends: Up from the first row reaches 2, the quit row. The first
 * row opens the skin picker (StartupVerlauf 9) and the second opens the minigame picker (11);
 * Escape from either returns to the menu (7).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace raadx.Tests
{
    public class StartAndMenuTests
    {
        [Fact]
        public void LogoLeadsToTitleAndEnterOpensMenu()
        {
            using (GameDriver game = new GameDriver())
            {
                // The back buffer size is checked before the test steps a single frame.
                Assert.Equal(960, game.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
                Assert.Equal(540, game.Game.GraphicsDevice.PresentationParameters.BackBufferHeight);
                game.Step(60);
                // After one second the start sequence is somewhere in phases 1 to 4, not yet at
                // the menu.
                Assert.InRange(game.StartupVerlauf, 1, 4);
                game.OpenMenu();
                Assert.Equal(0, game.Gamemode);
                // The menu counts as shown when the screen texture is the menu texture.
                Assert.Same(game.Get<Texture2D>("menu"), game.Get<Texture2D>("screen"));
            }
        }

        [Fact]
        public void MainMenuRowsWrapAndLastRowQuits()
        {
            using (GameDriver game = new GameDriver())
            {
                game.OpenMenu();
                game.Tap(Keys.Up);
                Assert.Equal(2, game.Get<int>("chosenskin"));
                // Up from row 0 wraps to row 2, and the Cinematicanimation marker moves to y 448
                // with it.
                Assert.Equal(448f, game.Get<object>("Cinematicanimation").Field<Vector2>("Position").Y);
                game.Tap(Keys.Down);
                // Down from row 2 wraps back to row 0.
                Assert.Equal(0, game.Get<int>("chosenskin"));
                game.Tap(Keys.Up);
                // _shouldExit is a private field of MonoGame's Game base class, so it is read
                // through that type rather than through Game1.
                Assert.False(GameDriver.Get<bool>(game.Game, typeof(Game), "_shouldExit"));
                game.Tap(Keys.Enter);
                Assert.True(GameDriver.Get<bool>(game.Game, typeof(Game), "_shouldExit"));
            }
        }

        [Fact]
        public void SkinPickerWrapsAppliesSkinAndEscapes()
        {
            using (GameDriver game = new GameDriver())
            {
                game.OpenMenu();
                game.Tap(Keys.Enter);
                // One extra frame passes after the tap before the picker value 9 is checked.
                game.Step();
                Assert.Equal(9, game.StartupVerlauf);
                game.Tap(Keys.Escape);
                Assert.Equal(7, game.StartupVerlauf);
                // Escaping the picker leaves chosenskin at 0.
                Assert.Equal(0, game.Get<int>("chosenskin"));

                game.Tap(Keys.Enter);
                game.Step();
                game.Tap(Keys.Left);
                // Left from skin 0 wraps to 5, the last skin.
                Assert.Equal(5, game.Get<int>("chosenskin"));
                game.Tap(Keys.Enter);
                Assert.Equal(1, game.Gamemode);
                // Confirming skin 5 starts the story and swaps in the rpgskin textures: the
                // player's current strip and player1Texture are rpgskin1, player2Texture is
                // rpgskin2, and the arrow is rpgarrow.
                Texture2D skin = game.Get<Texture2D>("rpgskin1Texture");
                Assert.Same(skin, game.Get<object>("player").Field<object>("PlayerAnimation").Field<Texture2D>("spriteStrip"));
                Assert.Same(skin, game.Get<Texture2D>("player1Texture"));
                Assert.Same(game.Get<Texture2D>("rpgskin2Texture"), game.Get<Texture2D>("player2Texture"));
                Assert.Same(game.Get<Texture2D>("rpgarrowTexture"), game.Get<Texture2D>("playerarrowTexture"));
            }
        }

        [Fact]
        public void MinigamePickerStartsEitherGameOrEscapes()
        {
            using (GameDriver game = new GameDriver())
            {
                game.OpenMenu();
                game.Tap(Keys.Down);
                game.Tap(Keys.Enter);
                Assert.Equal(11, game.StartupVerlauf);
                game.Tap(Keys.Escape);
                Assert.Equal(7, game.StartupVerlauf);

                game.Tap(Keys.Down);
                game.Tap(Keys.Enter);
                // Right then Left ends on the RPG side, so the last side key pressed decides the
                // game.
                game.Tap(Keys.Right);
                game.Tap(Keys.Left);
                game.Tap(Keys.Enter);
                Assert.Equal(7, game.Gamemode);
            }
            // The other side is checked on a second game, since the first has left the menu for
            // Gamemode 7.
            using (GameDriver game = new GameDriver())
            {
                game.OpenMenu();
                game.Tap(Keys.Down);
                game.Tap(Keys.Enter);
                game.Tap(Keys.Right);
                game.Tap(Keys.Enter);
                Assert.Equal(6, game.Gamemode);
            }
        }
    }
}
