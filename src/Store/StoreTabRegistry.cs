/*
 * Holds the four store tabs with their inactive and active button sprite paths, built once in the
 * constructor in the order Premium, Skins, Boosts, Coins.
 */
using System.Collections.Generic;
using System.Linq;

namespace Store
{
    public class StoreTabRegistry
    {
        private const string BasePath = "ShopItems/Buttons/";

        private readonly List<Tab> _tabs = new List<Tab>();

        public StoreTabRegistry()
        {
	        _tabs.Add(new Tab
	        {
		        Type = TabType.Premium,
		        NormalSprite = $"{BasePath}btn-special-inactive",
		        SelectedSprite = $"{BasePath}btn-special-active"
	        });
	        
	        _tabs.Add(new Tab
	        {
		        Type = TabType.Skins,
		        NormalSprite = $"{BasePath}btn-skins-inactive",
		        SelectedSprite = $"{BasePath}btn-skins-active"
	        });
	        
	        _tabs.Add(new Tab
	        {
		        Type = TabType.Boosts,
		        NormalSprite = $"{BasePath}btn-boosts-inactive",
		        SelectedSprite = $"{BasePath}btn-boosts-active"
	        });
	        
	        _tabs.Add(new Tab
	        {
		        Type = TabType.Coins,
		        NormalSprite = $"{BasePath}btn-coins-inactive",
		        SelectedSprite = $"{BasePath}btn-coins-active"
	        });
        }

        public Tab? GetTabForType(TabType type)
        {
	        // Returns the first tab with the requested type; each of the four types is added once.
	        return _tabs.First(tab => tab.Type == type);
        }

        public List<Tab> GetTabs()
        {
	        // Returns the internal list itself, not a copy, so a caller that adds or removes tabs
	        // changes this registry.
	        return _tabs;
        }
    }
}
