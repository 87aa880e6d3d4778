/*
 * Defines the mod's settings and the Remix options screen that edits them. The constructor binds
 * every setting to a keyed config entry with a default value. Initialize later builds three tabs
 * of labels, sliders and checkboxes wired to those same Configurable fields. Other code reads a
 * setting through its field's Value, as handle_pup_base does with adult_spawn_pups. No range is
 * given at binding, so the only limits come from the min and max set on each slider.
 */
using System;
using Menu.Remix.MixedUI;
using UnityEngine;

namespace PupOnHibernation
{
	public class OptionsMenu : OptionInterface
	{
		/// <summary>
		/// Percent chance, 0 to 100 on its slider, default 20.
		/// </summary>
		public readonly Configurable<int> spawn_chance;

		/// <summary>
		/// Percent chance of twins, 0 to 100 on its slider, default 5.
		/// </summary>
		public readonly Configurable<int> twin_chance;

		/// <summary>
		/// Pup cap, 0 to 20 on its slider; the remove_cap checkbox's label says turning it on
		/// ignores this number.
		/// </summary>
		public readonly Configurable<int> max_pups;

		public readonly Configurable<bool> remove_cap;

		/// <summary>
		/// Per-slugcat toggles, each shown as a checkbox on the first tab; by default only
		/// gourmand, survivor and hunter are on, and other is labelled Other Slugcats.
		/// </summary>
		public readonly Configurable<bool> gourmand;

		public readonly Configurable<bool> artificer;

		public readonly Configurable<bool> rivulet;

		public readonly Configurable<bool> spear;

		public readonly Configurable<bool> saint;

		/// <summary>
		/// Shown on the first tab under the label Inv.
		/// </summary>
		public readonly Configurable<bool> sofanthiel;

		public readonly Configurable<bool> survivor;

		public readonly Configurable<bool> monk;

		public readonly Configurable<bool> hunter;

		public readonly Configurable<bool> watcher;

		public readonly Configurable<bool> other;

		public readonly Configurable<bool> random_colors;

		public readonly Configurable<bool> consume_food;

		public readonly Configurable<bool> neuron_glow;

		public readonly Configurable<bool> custom_colors;

		/// <summary>
		/// Pips used per pup, 1 to 10 on its slider; its label ties it to consume_food being on.
		/// </summary>
		public readonly Configurable<int> number_of_pips;

		public readonly Configurable<bool> guarantee_spawn;

		/// <summary>
		/// 1 to 20 on its slider; its slider description says it does nothing unless
		/// guarantee_spawn is enabled.
		/// </summary>
		public readonly Configurable<int> cycles_to_guarantee_spawn;

		/// <summary>
		/// Parents needed in the den, 1 to 16 on its slider, shown under the JollyCoop heading on
		/// the third tab.
		/// </summary>
		public readonly Configurable<int> number_of_parents;

		public readonly Configurable<bool> pups_plus_varients;

		public readonly Configurable<bool> beepup_varients;

		public readonly Configurable<bool> fcap_spawn_pups;

		/// <summary>
		/// When true, handle_pup_base leaves out the Slugpup type and age segment, except for the
		/// classes it maps to Stalkerpup.
		/// </summary>
		public readonly Configurable<bool> adult_spawn_pups;

		/// <summary>
		/// Binding happens here because readonly fields can only be assigned in a constructor, and
		/// Initialize needs every field already bound.
		/// </summary>
		public OptionsMenu(PupOnHibernationMain plugin)
		{
			// Each key string identifies the entry in the saved config, so renaming a key
			// separates it from values saved under the old one; the null third argument sets no
			// accepted range.
			this.spawn_chance = this.config.Bind<int>("spawn_chance", 20, null);
			this.twin_chance = this.config.Bind<int>("twin_chance", 5, null);
			this.max_pups = this.config.Bind<int>("max_pups", 2, null);
			this.remove_cap = this.config.Bind<bool>("remove_cap", false, null);

			// Toggles for each slugcat
			this.gourmand = this.config.Bind<bool>("gourmand", true, null);
			this.artificer = this.config.Bind<bool>("artificer", false, null);
			this.rivulet = this.config.Bind<bool>("rivulet", false, null);
			this.spear = this.config.Bind<bool>("spear", false, null);
			this.saint = this.config.Bind<bool>("saint", false, null);
			this.sofanthiel = this.config.Bind<bool>("sofanthiel", false, null);
			this.survivor = this.config.Bind<bool>("survivor", true, null);
			this.monk = this.config.Bind<bool>("monk", false, null);
			this.hunter = this.config.Bind<bool>("hunter", true, null);
			this.watcher = this.config.Bind<bool>("watcher", false, null);
			this.other = this.config.Bind<bool>("other", false, null);

			this.random_colors = this.config.Bind<bool>("random_colors", false, null);

			this.consume_food = this.config.Bind<bool>("consume_food", true, null);

			this.neuron_glow = this.config.Bind<bool>("neuron_glow", false, null);

			this.custom_colors = this.config.Bind<bool>("custom_colors", true, null);

			this.number_of_pips = this.config.Bind<int>("number_of_pips", 3, null);

			this.guarantee_spawn = this.config.Bind<bool>("guarantee_spawn", false, null);

			this.cycles_to_guarantee_spawn = this.config.Bind<int>("cycles_to_guarantee_spawn", 10, null);

			this.number_of_parents = this.config.Bind<int>("number_of_parents", 1, null);

			this.pups_plus_varients = this.config.Bind<bool>("pups_plus_varients", true, null);

			this.beepup_varients = this.config.Bind<bool>("beepup_varients", true, null);

			this.fcap_spawn_pups = this.config.Bind<bool>("fcap_spawn_pups", false , null);

			this.adult_spawn_pups = this.config.Bind<bool>("adult_spawn_pups", false, null);
		}

		/// <summary>
		/// Only creates controls; the values they show and change come from the Configurable fields
		/// bound in the constructor.
		/// </summary>
		public override void Initialize()
		{
			// Initialize
			OpTab tab1 = new OpTab(this, "Options");
			// Tab captions come from these strings, and the three tabs are placed in Tabs in this
			// order.
			OpTab tab2 = new OpTab(this, "More Options");
			OpTab tab3 = new OpTab(this, "Mod Options");

			
			// Reference heights: y grows upward, so items are placed lower by subtracting from
			// these; the first column starts at 550 and the slugcat checklist at 270.
			float col1_spot_1 = 550f;
			float col2_spot_1 = 270f;


			// Bunch of sliders
			OpSlider spawnChanceSlider = new OpSlider(this.spawn_chance, new Vector2(10f, col1_spot_1 - 70f), 200, false)
			{
				max = 100,
				min = 0
			};

			// x 300 puts it in the second column beside the spawn slider; both sit at 550 - 70 =
			// 480, 40 units below their labels at 520.
			OpSlider twinChanceSlider = new OpSlider(this.twin_chance, new Vector2(300f, col1_spot_1 - 70f), 200, false)
			{
				max = 100,
				min = 0
			};

			// Wider than the others at 400 units; at y 550 - 130 = 420 it sits below its label at
			// 460.
			OpSlider maxPupsSlider = new OpSlider(this.max_pups, new Vector2(10f, col1_spot_1 - 130f), 400, false)
			{
				max = 20,
				min = 0
			};

			// Minimum is 1 rather than 0, unlike the chance sliders.
			OpSlider pipsSlider = new OpSlider(this.number_of_pips, new Vector2(10f, col1_spot_1 - 280f), 320, false) // Sliders start at bottom left, set x and y
			{
				max = 10,
				min = 1
			};

			OpSlider guaranteeCyclesSlider = new OpSlider(this.cycles_to_guarantee_spawn, new Vector2(10f, col1_spot_1 - 370f), 320, false)
			{
				max = 20,
				min = 1
			};

			// The option meant is the guarantee_spawn checkbox, which sits above this slider at
			// 550 - 310 = 240 while the slider is at 550 - 370 = 180.
			guaranteeCyclesSlider.description = "The above option must be enabled or this won't do anything.";

			// On the third tab, y 550 - 100 = 450 places it under the co-op label at 490.
			OpSlider parentsSlider = new OpSlider(this.number_of_parents, new Vector2(10f, col1_spot_1 - 100f), 320, false) // Sliders start at bottom left, set x and y
			{
				max = 16,
				min = 1
			};

			// Add all tabs
			this.Tabs = new OpTab[]
			{
				tab1,
				tab2,
				tab3
			};

			// Tab 1
			UIelement[] elements1 = new UIelement[]
			{
					new OpLabel(10f, col1_spot_1, "Options", true),

					new OpLabel(10f, col1_spot_1 - 30f, "Percent chance of pup spawning:"),

					spawnChanceSlider,

					new OpLabel(300f, col1_spot_1 - 30f, "Percent chance of twins:"),

					twinChanceSlider,

					new OpLabel(10f, col1_spot_1 - 90f, "Max number of total Pups spawned this way:"),

					maxPupsSlider,

					new OpLabel(50f, col1_spot_1 - 170f, "Infinite Pups (enable to ignore max number and always allow more pups to spawn): "),

					new OpCheckBox(this.remove_cap, 10f, col1_spot_1 - 170),

					new OpLabel(10f, col2_spot_1 + 40f, "Which slugcats should have a chance to spawn slugpups?"),

					new OpLabel(50f, col2_spot_1, "Survivor"),

					new OpCheckBox(this.survivor, 10f, col2_spot_1),

					new OpLabel(50f, col2_spot_1 - 50f, "Monk"),

					new OpCheckBox(this.monk, 10f, col2_spot_1 - 50f),

					new OpLabel(50f, col2_spot_1 - 100f, "Hunter"),

					new OpCheckBox(this.hunter, 10f, col2_spot_1 - 100f),

					new OpLabel(50f, col2_spot_1 - 150f, "Artificer"),

					new OpCheckBox(this.artificer, 10f, col2_spot_1 - 150f),

					new OpLabel(50f, col2_spot_1 - 200f, "Gourmand"),
					
					new OpCheckBox(this.gourmand, 10f, col2_spot_1 - 200f),

					new OpLabel(50f, col2_spot_1 - 250f, "Other Slugcats"),

					new OpCheckBox(this.other, 10f, col2_spot_1 - 250f),

					new OpLabel(350f, col2_spot_1, "Rivulet"),

					new OpCheckBox(this.rivulet, 310f, col2_spot_1),

					new OpLabel(350f, col2_spot_1 - 50f, "Spearmaster"),

					new OpCheckBox(this.spear, 310f, col2_spot_1 - 50f),

					new OpLabel(350f, col2_spot_1 - 100f, "Saint"),

					new OpCheckBox(this.saint, 310f, col2_spot_1 - 100f),

					new OpLabel(350f, col2_spot_1 - 150f, "Inv"),

					new OpCheckBox(this.sofanthiel, 310f, col2_spot_1 - 150f),

					new OpLabel(350f, col2_spot_1 - 200f, "Watcher"),

					new OpCheckBox(this.watcher, 310f, col2_spot_1 - 200f)
			};

			// Slugcat checkboxes form two columns at x 10 and x 310, stepping down 50 units from
			// 270, with each label 40 units right of its box; the lowest row is 270 - 250 = 20.
			tab1.AddItems(elements1);

			// Tab 2
			UIelement[] elements2 = new UIelement[]
			{
					new OpLabel(10f, col1_spot_1, "More Options", true),



					new OpLabel(50f, col1_spot_1 - 50f, "Random colors"),

					new OpCheckBox(this.random_colors, 10f, col1_spot_1 - 50f)
					{
						description = "Pups spawn with random colors (more personality variation this way)"
					},

					new OpLabel(50f, col1_spot_1 - 100f, "Match custom colors"),

					new OpCheckBox(this.custom_colors, 10f, col1_spot_1 - 100f)
					{
						description = "Pup colors will match custom colors of parents. Turn off to have pups match the parent's default color and ignore custom colors."
					},

					new OpLabel(50f, col1_spot_1 - 150f, "Pups inherit Neuron Glow"),

					new OpCheckBox(this.neuron_glow, 10f, col1_spot_1 - 150f)
					{
						description = "Pups will glow if their parent was glowing."
					},

					new OpLabel(10f, col1_spot_1 - 180f, "----------------------------------------------------------------------------------------------"),

					new OpLabel(50f, col1_spot_1 - 210f, "Consume food pips to create pup"),

					new OpCheckBox(this.consume_food, 10f, col1_spot_1 - 210f)
					{
						description = "Reserve food pips will be consumed on hibernation to spawn the pup"
					},

					new OpLabel(10f, col1_spot_1 - 250f, "The amount of pips that will be used when a pup is spawned (if consume food pips is true)"),



					pipsSlider,

					

					new OpLabel(50f, col1_spot_1 - 310f, "Guarantee a pup spawning if enough cycles have passed."),

					new OpCheckBox(this.guarantee_spawn, 10f, col1_spot_1 - 310f)
					{
						description = "If enabled, a pup will definitely spawn if you have had a certain number of cycles pass without getting one."
					},

					new OpLabel(10f, col1_spot_1 - 340f, "The number of cycles that must pass without getting a pup to guarantee that one spawns next cycle."),

					guaranteeCyclesSlider

			};
			// The dashed label at 550 - 180 = 370 separates the colour options above it from the
			// food and guarantee options below it.
			tab2.AddItems(elements2);

			// Tab 3
			UIelement[] elements3 = new UIelement[]
			{
					new OpLabel(10f, col1_spot_1, "Options Related to Other Mods", true),

					new OpLabel(10f, col1_spot_1 - 30f, "-------------------------------------- JollyCoop Co-op --------------------------------------"),

					new OpLabel(10f, col1_spot_1 - 60f, "Number of parents required in den to spawn a pup:"),

					parentsSlider,

					new OpLabel(10f, col1_spot_1 - 160f, "------------------------------------- Pups + and Pup Base -------------------------------------"),

					new OpLabel(50f, col1_spot_1 - 190f, "Make slugpup variants match their parents (example: Saint has Tundra pups)"),

					new OpCheckBox(this.pups_plus_varients, 10f, col1_spot_1 - 190f),

					new OpLabel(10f, col1_spot_1 - 260f, "------------------------------------------- BeeCat -------------------------------------------"),

					new OpLabel(50f, col1_spot_1 - 290f, "Make BeeCat have bups instead of regular slugpups"),

					new OpCheckBox(this.beepup_varients, 10f, col1_spot_1 - 290f),

					new OpLabel(10f, col1_spot_1 - 360f, "-------------------------------------------- FNAP --------------------------------------------"),

					new OpLabel(50f, col1_spot_1 - 390f, "Allow pups to spawn in the FCAP Campaign"),

					new OpCheckBox(this.fcap_spawn_pups, 10f, col1_spot_1 - 390f),

					new OpLabel(10f, col1_spot_1 - 460f, "-------------------------------------------- Pup Base --------------------------------------------"),

					new OpLabel(50f, col1_spot_1 - 490f, "Allow adult pups to spawn"),

					new OpCheckBox(this.adult_spawn_pups, 10f, col1_spot_1 - 490f)
			};
			// Each mod section is a dashed heading followed by one control; the last checkbox is
			// at 550 - 490 = 60, close to the bottom of the tab.
			tab3.AddItems(elements3);

		}

	}
}
