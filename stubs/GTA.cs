// Stand-in for GTA V and ScriptHookVDotNet's v2 API; Main plays the game.
using System;
using System.IO;
using System.Windows.Forms;
using IniParser;

namespace GTA
{
    public class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyUp;

        public static void Main()
        {
            Console.OutputEncoding = new System.Text.UTF8Encoding();
            Script script = new RadarZoom();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Keys key;
                if (Enum.TryParse(line, true, out key))
                {
                    script.KeyUp(script, new KeyEventArgs(key));
                }
                else
                {
                    Game.Player.Character.CurrentVehicle = line.StartsWith("car") ? new Vehicle { Speed = float.Parse(line.Substring(4)) } : null;
                    Game.InInterior = line == "inside";
                }
                script.Tick(script, EventArgs.Empty);
                Console.WriteLine(Game.RadarZoom);
            }
        }
    }

    public class ScriptSettings
    {
        private IniParser.Model.IniData data;

        public static ScriptSettings Load(string path)
        {
            path = path.Replace('\\', '/');
            return File.Exists(path) ? new ScriptSettings { data = new FileIniDataParser().ReadFile(path) } : null;
        }

        public T GetValue<T>(string section, string name, T defaultValue)
        {
            string value = data[section]?[name];
            return value == null ? defaultValue : (T)Convert.ChangeType(value, typeof(T));
        }
    }

    public static class UI
    {
        public static void Notify(string message)
        {
            // Writes the message to the console, whereas the real UI.Notify shows an on-screen
            // notification in the game.
            Console.WriteLine(message);
        }
    }

    public static class Game
    {
        public static int RadarZoom;
        public static bool InInterior;

        public static class Player
        {
            public static Ped Character = new Ped();
        }
    }

    public class Ped
    {
        public Vehicle CurrentVehicle;

        public bool IsInVehicle()
        {
            return CurrentVehicle != null;
        }
    }

    public class Vehicle
    {
        public float Speed;
    }
}

namespace GTA.Native
{
    public enum Hash
    {
        IS_INTERIOR_SCENE
    }

    public static class Function
    {
        public static T Call<T>(Hash hash)
        {
            // Ignores the hash and returns Game.InInterior cast to T, while the real Function.Call
            // runs the game native that the hash names.
            return (T)(object)Game.InInterior;
        }
    }
}
