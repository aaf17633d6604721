/*
 * Prints every EZAttribute tag on the example assembly's types and public fields, one console line
 * per tag, listing the tag's property and field values so the arguments written under Game can be
 * read back.
 */
using System;
using System.Linq;
using System.Reflection;
using Generator;

foreach (var type in typeof(Game.Player).Assembly.GetTypes())
{
    // Prepending the type lists its own tags before those of its public fields.
    foreach (var member in type.GetFields().Prepend<MemberInfo>(type))
    {
        foreach (var tag in member.GetCustomAttributes<EZAttribute>())
        {
            // TypeId comes from System.Attribute rather than the tag, so it is left out.
            var values = tag.GetType().GetProperties().Where(p => p.Name != "TypeId").Select(p => $"{p.Name}={p.GetValue(tag)}")
                .Concat(tag.GetType().GetFields().Select(f => $"{f.Name}={f.GetValue(tag)}"));
            Console.WriteLine($"{member.Name}: {tag.GetType().Name}({string.Join(", ", values)})");
        }
    }
}

namespace Game
{
    [EZService]
    public interface IScoreService
    {
    }

    [EZData]
    public class Settings
    {
        [DefaultValue(intValue = 3)]
        public int lives;
    }

    [EZFilterData("game")]
    public struct Alive
    {
    }

    [EZComponent("game", 1, InitialPoolSize = 64)]
    [EZComponent("ui", 2, Serialize = false, DontExposeToUnity = true, OverrideName = "Hud")]
    public struct Player
    {
        [NewInstance]
        public int[] scores;
    }
}
