// Stand-in for the game's options UI (Remix): an options screen with its bound settings, tabs and
// the elements on them. Nothing is drawn; each element keeps what it was given so that the host can
// list the screen.
using System.Collections.Generic;
using UnityEngine;

namespace Menu.Remix.MixedUI
{
    public abstract class ConfigurableBase
    {
        public readonly string key;

        protected ConfigurableBase(string key)
        {
            this.key = key;
        }
    }

    public class Configurable<T> : ConfigurableBase
    {
        public T Value { get; set; }

        public Configurable(string key, T defaultValue) : base(key)
        {
            Value = defaultValue;
        }
    }

    public class OptionInterface
    {
        public class ConfigHolder
        {
            public readonly Dictionary<string, ConfigurableBase> configurables = new Dictionary<string, ConfigurableBase>();

            /// <summary>
            /// The info argument is dropped, so a setting keeps no description or accepted range,
            /// unlike Remix, which stores the info on the configurable.
            /// </summary>
            public Configurable<T> Bind<T>(string key, T defaultValue, object info)
            {
                Configurable<T> configurable = new Configurable<T>(key, defaultValue);
                configurables[key] = configurable;
                return configurable;
            }
        }

        public readonly ConfigHolder config = new ConfigHolder();
        public OpTab[] Tabs;

        public virtual void Initialize()
        {
        }
    }

    public class OpTab
    {
        public readonly string name;
        public readonly List<UIelement> items = new List<UIelement>();

        public OpTab(OptionInterface owner, string name)
        {
            this.name = name;
        }

        public void AddItems(params UIelement[] elements)
        {
            items.AddRange(elements);
        }
    }

    public abstract class UIelement
    {
        public readonly Vector2 pos;
        public string description;

        protected UIelement(Vector2 pos)
        {
            this.pos = pos;
        }
    }

    public abstract class UIconfig : UIelement
    {
        public readonly ConfigurableBase cfgEntry;

        protected UIconfig(ConfigurableBase cfgEntry, Vector2 pos) : base(pos)
        {
            this.cfgEntry = cfgEntry;
        }
    }

    public class OpLabel : UIelement
    {
        public readonly string text;

        public OpLabel(float posX, float posY, string text, bool bigText = false) : base(new Vector2(posX, posY))
        {
            this.text = text;
        }
    }

    public class OpCheckBox : UIconfig
    {
        public OpCheckBox(Configurable<bool> config, float posX, float posY) : base(config, new Vector2(posX, posY))
        {
        }
    }

    public class OpSlider : UIconfig
    {
        public int max;
        public int min;

        public OpSlider(Configurable<int> config, Vector2 pos, int length, bool vertical = false) : base(config, pos)
        {
        }
    }
}
