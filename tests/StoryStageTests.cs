/*
 * Exercises Level 0 play after StartStory: movement, sword hits and the kill counter, the orb
 * power-ups, contact damage, death, pause, and where enemies spawn. Enemies come only from
 * AddEnemy, called through AddEnemyAt or SpawnOf. Tests write player and enemy fields by
 * reflection, such as health, position and move speed, to set up a case in one frame, then check
 * the game's resulting fields and textures. PlaceOrb picks up a power-up, and ContactHits counts
 * contact hits frame by frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace raadx.Tests
{
    public class StoryStageTests
    {
        static Vector2 PlayerPosition(GameDriver game) { return game.Player.Field<Vector2>("Position"); }

        [Fact]
        public void StageMovesSlashesKillsAndEndsAtZeroCounter()
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                Vector2 start = PlayerPosition(game);
                game.Hold(Keys.Right);
                game.Step(10);
                game.Release(Keys.Right);
                // Ten frames of Right move the player 40 pixels, 4 per frame, and leave the
                // animation's Direction at 3.
                Assert.Equal(start.X + 40, PlayerPosition(game).X);
                Assert.Equal(3, game.Player.Field<object>("PlayerAnimation").Field<int>("Direction"));

                // The enemy stands 60 pixels right of the player, with health 6 and zero move
                // speed, so it stays in sword reach.
                object enemy = game.AddEnemyAt(PlayerPosition(game) + new Vector2(60, 0));
                GameDriver.Set(enemy, "Health", 6);
                GameDriver.Set(enemy, "enemyMoveSpeed", 0f);
                game.Step();
                // Holding S for one frame starts Swordslash, and within 8 more frames the enemy
                // must have lost health.
                game.Hold(Keys.S);
                game.Step();
                game.Release(Keys.S);
                Assert.True(game.Get<object>("Swordslash").Field<bool>("Active"));
                game.Step(8);
                Assert.True(enemy.Field<int>("Health") < 6);

                // Each pass puts the enemy back 60 pixels right of the player, slashes, and waits
                // 20 frames; there are at most 20 passes.
                for (int i = 0; i < 20 && game.Enemies.Contains(enemy); i++)
                {
                    GameDriver.Set(enemy, "Position", PlayerPosition(game) + new Vector2(60, 0));
                    game.Tap(Keys.S);
                    game.Step(20);
                }
                Assert.False(game.Enemies.Contains(enemy));
                // One kill leaves the counter digits at Zehner 4 and Einer 9, with Einer drawn as
                // Zahl9.
                Assert.Equal(4, game.Get<int>("Zehner"));
                Assert.Equal(9, game.Get<int>("Einer"));
                Assert.Same(game.Get<Texture2D>("Zahl9"), game.Get<Texture2D>("EinerTexture"));

                // With the digits at 0 and 1, one zero-health enemy ends Level 0 on the next
                // frame, which sets Level 1 and Gamemode 1.
                game.Set("Zehner", 0);
                game.Set("Einer", 1);
                object last = game.AddEnemyAt(new Vector2(200, 200));
                GameDriver.Set(last, "Health", 0);
                game.Step();
                Assert.Equal(1, game.Level);
                Assert.Equal(1, game.Gamemode);
            }
        }

        /// <summary>
        /// Sets the orb kind, moves the power-up onto the player, stamps previousPowerupTime with
        /// the current time, and steps once so the pickup happens.
        /// </summary>
        static void PlaceOrb(GameDriver game, int orb)
        {
            game.Set("Poweruporb", orb);
            GameDriver.Set(game.Get<object>("Powerup"), "Position", PlayerPosition(game));
            game.Set("previousPowerupTime", game.Time);
            game.Step();
        }

        [Fact]
        public void BowOrbFiresArrowsAndPowerLightStepsDown()
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                // Orb 4 gives the bow: Arrowactive becomes 1 and the A button icon becomes the
                // bow; one frame later the power light shows its first stage.
                PlaceOrb(game, 4);
                Assert.Equal(1, game.Get<int>("Arrowactive"));
                Assert.Same(game.Get<Texture2D>("hudbowTexture"), game.Get<Texture2D>("AbuttonTexture"));
                game.Step();
                Assert.Same(game.Get<Texture2D>("powerlight1Texture"), game.Get<Texture2D>("powerlightTexture"));

                // Tapping A sets Arrowfiring, and one arrow must appear in projectiles within 30
                // frames.
                game.Tap(Keys.A);
                Assert.Equal(1, game.Get<int>("Arrowfiring"));
                game.StepUntil(() => game.Get<System.Collections.IList>("projectiles").Count == 1, 30);

                // poweruptimer counts down: at 100 the light shows stage 2, at 49 stage 3, and at
                // 0 both the bow and Itemuse are cleared.
                game.StepUntil(() => game.Get<int>("poweruptimer") == 100, 400);
                Assert.Same(game.Get<Texture2D>("powerlight2Texture"), game.Get<Texture2D>("powerlightTexture"));
                game.StepUntil(() => game.Get<int>("poweruptimer") == 49, 60);
                Assert.Same(game.Get<Texture2D>("powerlight3Texture"), game.Get<Texture2D>("powerlightTexture"));
                game.StepUntil(() => game.Get<int>("poweruptimer") == 0, 60);
                Assert.Equal(0, game.Get<int>("Arrowactive"));
                Assert.Equal(0, game.Get<int>("Itemuse"));
            }
        }

        [Fact]
        public void DragonFireHitsAndItsHitEffectEnds()
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                // Orb 1 gives the dragon; S puts fire in projectiles, and one frame with the enemy
                // on that shot takes its health from 100 to 94.
                PlaceOrb(game, 1);
                Assert.Equal(1, game.Get<int>("Dragonactive"));
                object enemy = game.AddEnemyAt(new Vector2(200, 200));
                GameDriver.Set(enemy, "Health", 100);
                GameDriver.Set(enemy, "enemyMoveSpeed", 0f);
                game.Hold(Keys.S);
                game.Step();
                game.Release(Keys.S);
                object fire = game.Get<System.Collections.IList>("projectiles")[0];
                GameDriver.Set(enemy, "Position", fire.Field<Vector2>("Position"));
                game.Step();
                Assert.Equal(94, enemy.Field<int>("Health"));

                Texture2D fireTexture = game.Get<Texture2D>("fireTexture");
                // After 30 frames, no explosion may still use the fire texture, so the hit effect
                // must have ended.
                game.Step(30);
                foreach (object effect in game.Get<System.Collections.IList>("explosions"))
                {
                    Assert.NotSame(fireTexture, effect.Field<Texture2D>("spriteStrip"));
                }
            }
        }

        [Fact]
        public void WindKnightKeepsFacingRight()
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                // Orb 8 gives the wind knight, and two frames later the animation faces Direction
                // 5 with the right-facing strip.
                PlaceOrb(game, 8);
                Assert.Equal(1, game.Get<int>("Windactive"));
                game.Step(2);
                object animation = game.Player.Field<object>("PlayerAnimation");
                Assert.Equal(5, animation.Field<int>("Direction"));
                Assert.Same(game.Get<Texture2D>("WindTheKnightRightTexture"), animation.Field<Texture2D>("spriteStrip"));
            }
        }

        /// <summary>Keeps an enemy on the player for the given frames and counts the hits taken.</summary>
        static int ContactHits(GameDriver game, object enemy, int frames)
        {
            int hits = 0;
            // The loop stops early once Gamemode leaves 2, as it does on death.
            for (int i = 0; i < frames && game.Gamemode == 2; i++)
            {
                int health = game.Player.Field<int>("Health");
                GameDriver.Set(enemy, "Position", PlayerPosition(game));
                game.Step();
                // A hit is any frame in which the player's health dropped.
                if (game.Player.Field<int>("Health") < health)
                {
                    hits++;
                }
            }
            return hits;
        }

        [Fact]
        public void ContactHurtsAgainAfterGraceFrames()
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                object enemy = game.AddEnemyAt(PlayerPosition(game));
                GameDriver.Set(enemy, "Health", 100);
                // Ninety frames of constant contact must land at least two hits, so the grace
                // period after a hit is shorter than that.
                Assert.True(ContactHits(game, enemy, 90) >= 2);
            }
        }

        [Fact]
        public void DeathReplaysSequenceThenRestartsLevelWithFullHealth()
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                // With 1 health, contact within 30 frames kills the player and enters Gamemode 3;
                // when that ends, Level 0 restarts in Gamemode 1 with health 38 and no enemies.
                GameDriver.Set(game.Player, "Health", 1);
                object enemy = game.AddEnemyAt(PlayerPosition(game));
                GameDriver.Set(enemy, "Health", 100);
                ContactHits(game, enemy, 30);
                Assert.Equal(3, game.Gamemode);
                game.StepUntil(() => game.Gamemode != 3, 600);
                Assert.Equal(1, game.Gamemode);
                Assert.Equal(0, game.Level);
                Assert.Equal(38, game.Player.Field<int>("Health"));
                Assert.Equal(0, game.Enemies.Count);
            }
        }

        [Fact]
        public void PauseResumesOrQuitsToTitleMenu()
        {
            using (GameDriver game = new GameDriver())
            {
                game.StartStory();
                // Enter pauses (Gamemode 4) and Enter again resumes (2); pausing once more and
                // pressing Escape goes to the title menu.
                game.Tap(Keys.Enter);
                Assert.Equal(4, game.Gamemode);
                game.Tap(Keys.Enter);
                Assert.Equal(2, game.Gamemode);
                game.Tap(Keys.Enter);
                game.Tap(Keys.Escape);
                Assert.Equal(0, game.Gamemode);
                Assert.Equal(7, game.StartupVerlauf);
            }
        }

        /// <summary>
        /// Calls AddEnemy once and returns the new enemy's starting position, which is the last
        /// entry of enemies.
        /// </summary>
        static Vector2 SpawnOf(GameDriver game)
        {
            game.Call("AddEnemy");
            return game.Enemies[game.Enemies.Count - 1].Field<Vector2>("Position");
        }

        /// <summary>Right and left spawns stand at x 1000 and -40; bottom and top ones at y 570 and -40.</summary>
        static bool IsSideSpawn(Vector2 position)
        {
            // A position on both an x edge and a y edge is not counted as a side spawn.
            return (position.X == 1000f || position.X == -40f) && position.Y != 570f && position.Y != -40f;
        }

        [Fact]
        public void SideSpawnsUseWholeHeightExceptOnLevel12()
        {
            using (GameDriver game = new GameDriver())
            {
                // There is no StartStory here, so AddEnemy runs from the menu state at the Level
                // the game starts with. Over 300 spawns, at least one side spawn must land above y
                // 316.
                bool lowSideSpawn = false;
                for (int i = 0; i < 300; i++)
                {
                    Vector2 position = SpawnOf(game);
                    lowSideSpawn |= IsSideSpawn(position) && position.Y < 316;
                }
                Assert.True(lowSideSpawn);

                // On Level 12, none of 300 spawns may come from the top (y -40), and no side spawn
                // may sit above y 316.
                game.Set("Level", 12);
                for (int i = 0; i < 300; i++)
                {
                    Vector2 position = SpawnOf(game);
                    Assert.NotEqual(-40f, position.Y);
                    Assert.False(IsSideSpawn(position) && position.Y < 316, "side spawn at " + position);
                }
            }
        }
    }
}
