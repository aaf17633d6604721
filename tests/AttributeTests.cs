/*
 * Checks that the tags keep the arguments they were given and can be found by reflection, reading
 * them back from the sample types declared here. These declarations are the fixtures, so changing
 * their tags changes the expected counts and strings below.
 */
using System.Linq;
using System.Reflection;
using Xunit;

namespace Generator.Tests
{
    [EZService]
    public interface IScoreService
    {
    }

    [EZData]
    public class Settings
    {
    }

    [EZServiceData]
    public struct ScoreData
    {
    }

    [EZFilterData("game")]
    public struct Alive
    {
    }

    [EZComponent("game", 1)]
    [EZComponent("ui", 2, InitialPoolSize = 8, Serialize = false, DontExposeToUnity = true, OverrideName = "Hp")]
    public struct Health
    {
        [DefaultValue(intValue = 5)]
        public int value;
        [NewInstance]
        public object history;
    }

    public class AttributeTests
    {
        [Fact]
        public void ServiceTagsInterface()
        {
            Assert.Single(typeof(IScoreService).GetCustomAttributes<EZService>());
        }

        [Fact]
        public void DataAndServiceDataAreFoundAsData()
        {
            Assert.Single(typeof(Settings).GetCustomAttributes<EZData>());
            // Asking for EZData also returns EZServiceData, so a search for data tags finds
            // service data too.
            Assert.IsType<EZServiceData>(typeof(ScoreData).GetCustomAttributes<EZData>().Single());
        }

        [Fact]
        public void FilterKeepsWorldId()
        {
            Assert.Equal("game", typeof(Alive).GetCustomAttribute<EZFilterData>().WorldId);
        }

        [Fact]
        public void EachComponentTagKeepsItsValues()
        {
            var tags = typeof(Health).GetCustomAttributes<EZComponent>()
                .Select(tag => $"{tag.WorldId} {tag.Id} {tag.InitialPoolSize} {tag.Serialize} {tag.DontExposeToUnity} {tag.OverrideName}");
            // Reflection gives no promised attribute order, hence the sort. The first string shows
            // the values of a tag with nothing set: pool size -1, Serialize true,
            // DontExposeToUnity false and an empty OverrideName.
            Assert.Equal(new[] { "game 1 -1 True False ", "ui 2 8 False True Hp" }, tags.OrderBy(tag => tag));
        }

        [Fact]
        public void FieldTagsCarryDefaults()
        {
            var value = typeof(Health).GetField("value").GetCustomAttribute<DefaultValue>();
            Assert.Equal((5, 0f, null, false), (value.intValue, value.floatValue, value.stringValue, value.boolValue));
            Assert.Single(typeof(Health).GetField("history").GetCustomAttributes<NewInstance>());
        }

        [Fact]
        public void OnlyGeneratedTagsAreSerialized()
        {
            var members = typeof(Health).Assembly.GetTypes().SelectMany(type => type.GetFields().Prepend<MemberInfo>(type));
            // The eight tags are EZService, EZData, EZServiceData, EZFilterData, two EZComponent,
            // DefaultValue and NewInstance. Only the five listed below are EZSerialize.
            Assert.Equal(8, members.Sum(m => m.GetCustomAttributes<EZAttribute>().Count()));
            Assert.Equal("DefaultValue EZComponent EZComponent EZData EZServiceData", string.Join(" ", members.SelectMany(m => m.GetCustomAttributes<EZSerialize>()).Select(tag => tag.GetType().Name).OrderBy(name => name)));
        }
    }
}
