/*
 * Drives the story from Level 0 play into later stages and checks four things: how boss fights
 * end, how the worm fight's counter and defeat scene behave, where the final boss's bolts land,
 * and that the credits lead back to the title menu. Each test starts a fresh game and reaches play
 * with StartStory. It then writes the game's private fields by reflection to skip ahead, and steps
 * frames until a condition holds or a frame limit fails the test. JumpToLevel is the shared
 * shortcut that sets the fields the game reads when a level's cutscene begins.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace raadx.Tests
{
    public class BossAndEndingTests
    {
        /// <summary>
        /// From Level 0 play, starts the given level's cutscene as the level before would: its
        /// counter at 000 and no tickets left.
        /// </summary>
        static void JumpToLevel(GameDriver game, int level)
        {
            game.Set("Hunderter", 0);
            game.Set("Zehner", 0);
            game.Set("spawntickets", 0);
            game.Set("Level", level);
            // Cutscenetimeline restarts at 0 and previouscutsceneTime is stamped with the driver's
            // current time, so cutscene timing counts from this frame rather than from game start.
            game.Set("Cutscenetimeline", 0);
            game.Set("previouscutsceneTime", game.Time);
            // Gamemode 1 is the value the tests see right after a stage ends and before play
            // (Gamemode 2) resumes.
            game.Set("Gamemode", 1);
        }

        /// <summary>
        /// The test expects both values to end the fight within two frames, so a health of 29 must
        /// count as beaten just as 0 does.
        /// </summary>
        [Theory]
        [InlineData(29)]
        [InlineData(0)]
        public void FirstBossFightEndsInDefeatSceneAndNextStage(int bossHealth)
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                // Zehner 0 and Einer 1 leave one kill on the counter, so killing a zero-health
                // enemy on the next step ends Level 0.
                game.Set("Zehner", 0);
                game.Set("Einer", 1);
                GameDriver.Set(game.AddEnemyAt(new Vector2(200, 200)), "Health", 0);
                game.Step();
                Assert.Equal(1, game.Level);

                game.StepUntil(() => game.Gamemode == 2 && game.Get<int>("Boss") == 1, 900);
                // The first entry of enemies is taken to be the boss.
                object boss = game.Enemies[0];
                GameDriver.Set(boss, "Health", bossHealth);
                game.Step(2);
                Assert.Equal(2, game.Level);
                Assert.Equal(1, game.Gamemode);
                // The boss object stays in enemies after the level changes, and the list is only
                // expected to be empty once Level 3 begins.
                Assert.Same(boss, game.Enemies[0]);

                game.StepUntil(() => game.Level == 3, 900);
                Assert.Equal(0, game.Enemies.Count);
                game.StepUntil(() => game.Gamemode == 2, 600);
                Assert.Equal(3, game.Level);
            }
        }

        [Fact]
        public void WormFightCountsFiveAndItsDefeatSceneSkipsToNextLevel()
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                // Level 7's cutscene starts the counter at 5, shown with Zahl5, and the counter is
                // expected to stay at 5 into the Boss 3 fight.
                JumpToLevel(game, 7);
                game.Step();
                Assert.Equal(5, game.Get<int>("Einer"));
                Assert.Same(game.Get<Texture2D>("Zahl5"), game.Get<Texture2D>("EinerTexture"));
                game.StepUntil(() => game.Gamemode == 2 && game.Get<int>("Boss") == 3, 300);
                Assert.Same(game.Get<Texture2D>("Zahl5"), game.Get<Texture2D>("EinerTexture"));

                // Skip(1).Take(3) zeroes the second to fourth enemies and leaves the first
                // untouched; killing those three alone must bring Level 8 within 60 frames.
                object[] segments = game.Enemies.Cast<object>().Skip(1).Take(3).ToArray();
                foreach (object segment in segments)
                {
                    GameDriver.Set(segment, "Health", 0);
                }
                game.StepUntil(() => game.Level == 8, 60);
                game.Step();
                // One frame after Level 8 begins, an Enter tap must skip its defeat scene and
                // reach Level 9 within 30 frames.
                game.Tap(Keys.Enter);
                game.StepUntil(() => game.Level == 9, 30);
            }
        }

        [Fact]
        public void FinalBossRollThreeDropsFourBoltsAroundPlayer()
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                JumpToLevel(game, 19);
                game.StepUntil(() => game.Gamemode == 2 && game.Get<int>("Boss") == 7, 600);
                // 480,270 is the centre of the 960 by 540 back buffer.
                GameDriver.Set(game.Player, "Position", new Vector2(480, 270));
                // The final boss's move roll, 1..6, gives 3.
                game.Set("random", new FixedRoll(1, 7, 3));
                // With previousBossmoveTime at zero, the boss move is due on the next step, where
                // the fixed roll of 3 must set Bosswait to 4.
                game.Set("previousBossmoveTime", TimeSpan.Zero);
                game.Step();
                Assert.Equal(4, game.Get<int>("Bosswait"));

                Texture2D bolt = game.Get<Texture2D>("thunderboltTexture");
                // Bolts are told apart from other enemy projectiles by their animation's sprite
                // strip being the thunderbolt texture.
                Func<object[]> bolts = () => game.Get<IList>("Enemyprojectiles").Cast<object>()
                    .Where(shot => shot.Field<object>("EnemyprojectileAnimation").Field<Texture2D>("spriteStrip") == bolt).ToArray();
                game.StepUntil(() => bolts().Length > 0, 90);
                Vector2 player = game.Player.Field<Vector2>("Position");
                Assert.Equal(4, bolts().Length);
                // Distinct checks that the four entries are four separate objects, not one shot
                // listed repeatedly.
                Assert.Equal(4, bolts().Distinct().Count());
                foreach (object shot in bolts())
                {
                    // Each bolt must sit 245 to 265 pixels from the player position read when the
                    // bolts first appeared.
                    Assert.InRange(Vector2.Distance(player, shot.Field<Vector2>("Position")), 245f, 265f);
                }
            }
        }

        [Fact]
        public void CreditsAtStoryEndReturnToTitleMenu()
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                JumpToLevel(game, 22);
                game.StepUntil(() => game.Get<int>("Boss") == 8, 600);
                // The credits get up to 2400 frames (40 seconds at 60 a second) to return to
                // Gamemode 0, with StartupVerlauf 7, the main menu value OpenMenu asserts, and
                // Level reset to 0.
                game.StepUntil(() => game.Gamemode == 0, 2400);
                Assert.Equal(7, game.StartupVerlauf);
                Assert.Equal(0, game.Level);
            }
        }
    }
}
