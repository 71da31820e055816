/*
 * Covers the two minigames reached from the main menu's second row: the avoid game (Right on the
 * picker, Gamemode 6) and the RPG (Left, Gamemode 7). Each test drives its minigame's stage field,
 * AvoidMinigameVerlauf or RPGMinigameVerlauf, with key taps and reflected field writes, and checks
 * which value each step leads to. Both tests end by quitting to the title menu, where
 * StartupVerlauf is 7.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace raadx.Tests
{
    public class MinigameTests
    {
        /// <summary>
        /// Down then Enter opens the minigame picker (StartupVerlauf 11 in the menu tests); the
        /// side key chooses the game before the final Enter confirms it.
        /// </summary>
        static void OpenMinigame(GameDriver game, Keys side)
        {
            game.OpenMenu();
            game.Tap(Keys.Down);
            game.Tap(Keys.Enter);
            game.Tap(side);
            game.Tap(Keys.Enter);
        }

        [Fact]
        public void AvoidRoundsAreWonByPagesLostToTheCreatureAndPausedToTitle()
        {
            using (GameDriver game = new GameDriver())
            {
                OpenMinigame(game, Keys.Right);
                Assert.Equal(6, game.Gamemode);
                // Enter on the minigame's first screen starts a round, which sets
                // AvoidMinigameVerlauf to 1 and builds 54 tiles.
                game.Tap(Keys.Enter);
                Assert.Equal(1, game.Get<int>("AvoidMinigameVerlauf"));
                Assert.Equal(54, game.Get<System.Collections.IList>("tiles").Count);
                object player = game.Get<object>("AvoidPlayer");
                float startX = player.Field<Vector2>("Position").X;
                game.Hold(Keys.Right);
                game.Step(10);
                game.Release(Keys.Right);
                // Ten held frames move the avoid player exactly 10 pixels, 1 per frame.
                Assert.Equal(startX + 10, player.Field<Vector2>("Position").X);

                // The paper is put on the player once per frame, eight times; each frame must
                // collect one page, and the eighth must win the round (value 3) with the counter
                // texture showing 8.
                for (int page = 0; page < 8; page++)
                {
                    GameDriver.Set(game.Get<object>("AvoidPaper"), "Position", player.Field<Vector2>("Position"));
                    game.Step();
                }
                Assert.Equal(3, game.Get<int>("AvoidMinigameVerlauf"));
                Assert.Same(game.Get<Texture2D>("AvoidPaperCounter8Texture"), game.Get<Texture2D>("AvoidPaperCounterTexture"));
                game.Tap(Keys.Enter);
                // Enter on the win screen sets the stage value to -1.
                Assert.Equal(-1, game.Get<int>("AvoidMinigameVerlauf"));

                game.Tap(Keys.Enter);
                // Enter starts another round; AvoidPlayer is read again after the restart, and the
                // loop follows that object.
                player = game.Get<object>("AvoidPlayer");
                // The creature is kept on the player for at most 60 frames; being caught ends the
                // round at value 2, which also stops the loop.
                for (int i = 0; i < 60 && game.Get<int>("AvoidMinigameVerlauf") == 1; i++)
                {
                    GameDriver.Set(game.Get<object>("AvoidIt"), "Position", player.Field<Vector2>("Position"));
                    game.Step();
                }
                Assert.Equal(2, game.Get<int>("AvoidMinigameVerlauf"));

                game.Tap(Keys.Enter);
                game.Tap(Keys.Enter);
                game.Tap(Keys.Enter);
                // Three Enter taps from the loss screen lead to value 4, where Escape leaves to
                // the title menu.
                Assert.Equal(4, game.Get<int>("AvoidMinigameVerlauf"));
                game.Tap(Keys.Escape);
                Assert.Equal(0, game.Gamemode);
                Assert.Equal(7, game.StartupVerlauf);
            }
        }

        /// <summary>
        /// One tap followed by 24 more frames; the position checks after each walk show a full 48
        /// pixel move done within these frames.
        /// </summary>
        static void Walk(GameDriver game, Keys key)
        {
            game.Tap(key);
            game.Step(24);
        }

        [Fact]
        public void RpgWalksFightsRestsAndQuitsToTitle()
        {
            using (GameDriver game = new GameDriver())
            {
                OpenMinigame(game, Keys.Left);
                Assert.Equal(7, game.Gamemode);
                game.Tap(Keys.Enter);
                Assert.Equal(1, game.Get<int>("RPGMinigameVerlauf"));
                object hero = game.Get<object>("RPGHero");
                // The hero starts at 408,312, and one step right moves it one 48 pixel tile to
                // 456.
                Assert.Equal(new Vector2(408, 312), hero.Field<Vector2>("Position"));
                Walk(game, Keys.Right);
                Assert.Equal(new Vector2(456, 312), hero.Field<Vector2>("Position"));

                // The encounter roll, 1..4, gives 4: a fight with the 2 HP monster.
                game.Set("random", new FixedRoll(1, 5, 4));
                // With every encounter roll fixed, these steps (left, right, left) must reach a
                // fight (value 3) and leave the hero back at x 408.
                Walk(game, Keys.Left);
                Walk(game, Keys.Right);
                Walk(game, Keys.Left);
                Assert.Equal(3, game.Get<int>("RPGMinigameVerlauf"));
                Assert.Equal(2, game.Get<int>("RPGMonsterHP"));
                game.Tap(Keys.Up);
                game.Tap(Keys.A);
                game.Step(60);
                // Up then A attacks, and within 60 frames the monster drops from 2 HP to 1.
                Assert.Equal(1, game.Get<int>("RPGMonsterHP"));
                game.StepUntil(() => game.Get<int>("AttackAnimation") == 0, 60);
                // The HP texture shows 3 here and 4 after resting, so the exchange cost the hero
                // one point.
                Assert.Same(game.Get<Texture2D>("RPGHP3Texture"), game.Get<Texture2D>("RPGHPTexture"));
                game.Tap(Keys.A);
                // A second attack wins the fight, returning to walking (value 1) within 90 frames
                // with 1 XP gained.
                game.StepUntil(() => game.Get<int>("RPGMinigameVerlauf") == 1, 90);
                Assert.Equal(1, game.Get<int>("RPGXP"));

                Walk(game, Keys.Down);
                Assert.Equal(new Vector2(408, 360), hero.Field<Vector2>("Position"));
                // A at 408,360, one tile below the start, opens value 4; Up then A there returns
                // to walking with HP shown as 4 again.
                game.Tap(Keys.A);
                Assert.Equal(4, game.Get<int>("RPGMinigameVerlauf"));
                game.Tap(Keys.Up);
                game.Tap(Keys.A);
                Assert.Equal(1, game.Get<int>("RPGMinigameVerlauf"));
                Assert.Same(game.Get<Texture2D>("RPGHP4Texture"), game.Get<Texture2D>("RPGHPTexture"));

                game.Tap(Keys.Enter);
                // Enter opens the value 2 menu, and Down then A in it quits to the title menu.
                Assert.Equal(2, game.Get<int>("RPGMinigameVerlauf"));
                game.Tap(Keys.Down);
                game.Tap(Keys.A);
                Assert.Equal(0, game.Gamemode);
                Assert.Equal(7, game.StartupVerlauf);
            }
        }
    }
}
