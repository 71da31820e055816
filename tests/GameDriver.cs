using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace raadx.Tests
{
    static class Reflection
    {
        /// <summary>Reads a field of one of the game's internal classes (Player, Enemy, Animation).</summary>
        public static T Field<T>(this object target, string name)
        {
            return GameDriver.Get<T>(target, name);
        }
    }

    /// <summary>A Random whose draws in one range give a fixed value; every other draw stays random.</summary>
    sealed class FixedRoll : Random
    {
        readonly int minValue;
        readonly int maxValue;
        readonly int value;

        public FixedRoll(int minValue, int maxValue, int value)
        {
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.value = value;
        }

        public override int Next(int minValue, int maxValue)
        {
            return minValue == this.minValue && maxValue == this.maxValue ? value : base.Next(minValue, maxValue);
        }
    }

    /// <summary>
    /// Starts the real Game1 (window, content, Initialize, LoadContent), steps its own Update at 60
    /// frames a second and presses keys through MonoGame's keyboard state. Draw runs on every 30th
    /// frame only, since one draw takes tens of milliseconds on the software renderer.
    /// </summary>
    sealed class GameDriver : IDisposable
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static readonly TimeSpan Frame = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);

        public readonly Game1 Game = new Game1();
        // Each game's platform hands Keyboard a new key list, so it is read after the game is made.
        readonly List<Keys> HeldKeys = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        TimeSpan total;
        int steps;

        public GameDriver()
        {
            HeldKeys.Clear();
            Game.RunOneFrame();
        }

        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                total += Frame;
                GameTime gameTime = new GameTime(total, Frame);
                FrameworkDispatcher.Update();
                Call("Update", gameTime);
                if (++steps % 30 == 0)
                {
                    Call("Draw", gameTime);
                }
            }
        }

        /// <summary>Steps until the condition holds, failing after the given number of frames.</summary>
        public void StepUntil(Func<bool> condition, int maxFrames = 1200)
        {
            for (int i = 0; i < maxFrames && !condition(); i++)
            {
                Step();
            }
            Assert.True(condition(), "condition not reached within " + maxFrames + " frames");
        }

        public void Hold(Keys key) { HeldKeys.Add(key); }

        public void Release(Keys key) { HeldKeys.Remove(key); }

        public void Tap(Keys key)
        {
            Hold(key);
            Step();
            Release(key);
            Step();
        }

        public T Get<T>(string name) { return Get<T>(Game, name); }

        public void Set(string name, object value) { Set(Game, name, value); }

        public object Call(string name, params object[] args)
        {
            return typeof(Game1).GetMethod(name, Members).Invoke(Game, args);
        }

        public static T Get<T>(object target, string name)
        {
            return Get<T>(target, target.GetType(), name);
        }

        public static T Get<T>(object target, Type type, string name)
        {
            return (T)type.GetField(name, Members).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Members).SetValue(target, value);
        }

        public int Gamemode { get { return Get<int>("Gamemode"); } }

        public int StartupVerlauf { get { return Get<int>("StartupVerlauf"); } }

        public int Level { get { return Get<int>("Level"); } }

        public TimeSpan Time { get { return total; } }

        public object Player { get { return Get<object>("player"); } }

        public System.Collections.IList Enemies { get { return Get<System.Collections.IList>("enemies"); } }

        /// <summary>Spawns an enemy through the game's AddEnemy and moves it to the given spot.</summary>
        public object AddEnemyAt(Vector2 position)
        {
            Call("AddEnemy");
            object enemy = Enemies[Enemies.Count - 1];
            Set(enemy, "Position", position);
            return enemy;
        }

        /// <summary>
        /// From start through the menu and skin picker, skipping the opening, to Level 0 play. The
        /// stage's own spawns are stopped and cleared, so a test places its enemies itself.
        /// </summary>
        public void StartStory()
        {
            OpenMenu();
            Tap(Keys.Enter);
            Step();
            Tap(Keys.Enter);
            Assert.Equal(1, Gamemode);
            Tap(Keys.Enter);
            Tap(Keys.Enter);
            Assert.Equal(2, Gamemode);
            Assert.Equal(0, Level);
            Set("spawntickets", 0);
            Enemies.Clear();
        }

        /// <summary>Goes from start through the logo and title to the main menu.</summary>
        public void OpenMenu()
        {
            StepUntil(() => StartupVerlauf == 6, 400);
            Tap(Keys.Enter);
            Assert.Equal(7, StartupVerlauf);
        }

        public void Dispose()
        {
            HeldKeys.Clear();
            Game.Dispose();
        }
    }
}
