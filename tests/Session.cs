using System;
using System.IO;
using System.Linq;
using System.Reflection;

using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Arena.Tests
{
    /// <summary>The program from its start, with its own preferences file and the output it prints.</summary>
    public sealed class Session : IDisposable
    {
        readonly StringWriter output = new StringWriter();
        readonly string prefs = Path.Combine(Path.GetTempPath(), "arena-test-" + Guid.NewGuid().ToString("N") + ".txt");

        public Session(int seed = 1)
        {
            Environment.SetEnvironmentVariable("ARENA_PREFS", prefs);
            Runtime.Out = output;
            UnityEngine.Random.InitState(seed);
            Runtime.Errors.Clear();
            Restart();
        }

        /// <summary>A new run of the program: the game's statics as a new process has them, the same saves.</summary>
        public void Restart()
        {
            Assert.Empty(Runtime.Errors);
            foreach (Type type in typeof(GameMaster).Assembly.GetTypes())
            {
                foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.IsLiteral || f.IsInitOnly) continue;
                    object value = f.GetValue(null);
                    f.SetValue(null, value is Array a ? Array.CreateInstance(a.GetType().GetElementType(), a.Length) : null);
                }
            }
            Host.Start();
        }

        public string Run(params string[] commands)
        {
            int from = output.GetStringBuilder().Length;
            foreach (string command in commands) Host.Run(command);
            return output.ToString().Substring(from);
        }

        public GameObject Find(string name) => Host.Find(name);
        public string Text(string name) => Find(name).GetComponent<Text>().text;
        public T Get<T>(string name) => Find(name).GetComponent<T>();

        /// <summary>Menu, play, and the first seconds of the match: the local hero is set up.</summary>
        public PlayerScript Play(int hero = 1)
        {
            Run("frames 2", "click HeroButton" + hero, "type NameInput Alice", "click PlayButton", "frames 2");
            return Get<PlayerScript>("Hero" + hero + "(Clone)");
        }

        public void Dispose()
        {
            Runtime.Out = Console.Out;
            Assert.Empty(Runtime.Errors);
            File.Delete(prefs);
        }
    }
}
