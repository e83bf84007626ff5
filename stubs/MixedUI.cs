// Stand-in for the game's mod menu (Menu.Remix.MixedUI): options pages, their tabs and elements,
// with the clicks and holds that the game's menu gives them.
using System.Collections.Generic;
using UnityEngine;

namespace Menu.Remix.MixedUI
{
    public delegate void OnSignalHandler(UIfocusable trigger);

    public class ConfigurableInfo
    {
    }

    public class Configurable<T>
    {
        public T Value;

        public Configurable(T defaultValue)
        {
            this.Value = defaultValue;
        }
    }

    public abstract class OptionInterface
    {
        public class ConfigHolder
        {
            /// <summary>
            /// Bind here ignores key and info and keeps nothing; the game's Bind registers the
            /// entry under its key for saving and loading.
            /// </summary>
            public Configurable<T> Bind<T>(string key, T defaultValue, ConfigurableInfo info)
            {
                return new Configurable<T>(defaultValue);
            }
        }

        public ConfigHolder config = new ConfigHolder();
        public OpTab[] Tabs;

        public virtual void Initialize()
        {
        }
    }

    public class OpTab
    {
        public List<UIelement> items = new List<UIelement>();

        public OpTab(OptionInterface owner, string name)
        {
        }

        public void AddItems(params UIelement[] items)
        {
            this.items.AddRange(items);
        }
    }

    public abstract class UIelement
    {
    }

    public abstract class UIfocusable : UIelement
    {
    }

    public class OpLabel : UIelement
    {
        public string text;

        public OpLabel(float x, float y, string text, bool bigText)
        {
            this.text = text;
        }
    }

    public class OpCheckBox : UIfocusable
    {
        public Configurable<bool> cfgEntry;

        public OpCheckBox(Configurable<bool> config, Vector2 pos)
        {
            this.cfgEntry = config;
        }

        public void Click()
        {
            this.cfgEntry.Value = !this.cfgEntry.Value;
        }
    }

    public class OpHoldButton : UIfocusable
    {
        public string text;
        public event OnSignalHandler OnPressDone;

        public OpHoldButton(Vector2 pos, Vector2 size, string text, float fillTime)
        {
            this.text = text;
        }

        /// <summary>The player has held the button for its whole fill time.</summary>
        public void CompleteHold()
        {
            this.OnPressDone?.Invoke(this);
        }
    }
}
