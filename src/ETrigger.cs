/*
 * Defines script events that change the running game when fired and write themselves out as XML,
 * plus a fade overlay and the font registry. Most events pass their Event.Type to the base and act
 * on SceneManager.current_scene or Game1.current_state in Fire. In OutputAsXML most wrap one named
 * child element in MakeEventElement and append it to the given script element. Fader carries out a
 * FadeOutIn: FadeOut starts darkening, at full dark the wrapped events fire through the script,
 * and once the screen is clear again NextSet resumes the script. Fonts.Load fills the shared font
 * fields that other classes read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Xml.Linq;

namespace TokyoHosto
{
	#region Events

	#region Trigger Based

	/// <summary>
	/// Switches the current scene's background to the stored type when fired.
	/// </summary>
	public class BackgroundChange : Event
	{
		private readonly Background.Type bg_type;

		public BackgroundChange(Background.Type bg_type) : base(Event.Type.BackgroundChange)
		{
			this.bg_type = bg_type;
		}

		public override void Validate()
		{
			foreach (Background background in SceneManager.current_scene.backgrounds)
			{
				if (background.type == bg_type) { return; }
			}
		}

		public override void Fire()
		{
			SceneManager.current_scene.change_background(this.bg_type);
		}

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
			XElement subScript = new XElement("BackgroundChange");
			subScript.SetAttributeValue("background_name", bg_type.ToString());
			// next_event_id is the same constant in every event here that writes one; Success and
			// Failure write none.
			subScript.SetAttributeValue("next_event_id", 1337);
			eventElement.Add(subScript);
			scriptElement.Add(eventElement);
		}
	}

    /// <summary>
    /// Fire subtracts points from the scene's running total, so a negative amount would add to it.
    /// </summary>
    public class PointReduction : Event
    {
        public readonly int points;
        public PointReduction(int points) :base(Event.Type.PointReduction)
        {
            this.points = points;
        }

        public override void Fire()
        {
            SceneManager.current_scene.current_points -= this.points;
        }

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
			XElement subScript = new XElement("PointReduction");
			subScript.SetAttributeValue("reduce_amount", points);
			subScript.SetAttributeValue("next_event_id", 1337);
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);
		}
	}

	/// <summary>
	/// Ends the scene as a win by switching the global game state, and writes an empty Success
	/// element.
	/// </summary>
	public class Success : Event
	{
		public Success() : base(Event.Type.Success) { }

		public override void Fire()
		{
            Game1.current_state = Game1.plainvictory_state;
		}

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
            XElement subScript = new XElement("Success");
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);
		}
    }

    /// <summary>
    /// Works like Success but switches to the scene-failed state.
    /// </summary>
    public class Failure : Event
    {
        public Failure() : base(Event.Type.Failure) { }

        public override void Fire()
        {
            Game1.current_state = Game1.scenefailed_state;
        }

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
            XElement subScript = new XElement("Failure");
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);
		}
    }

    public class ESound : Event
    {
        private String filename;
        public ESound(String filename) : base(Event.Type.Sound)
        {
            this.filename = filename;
            // The returned cue is discarded; the call only looks up the name when the event is
            // constructed.
            Globals.soundBank.GetCue(filename);
        }

		public override void Load()
		{
		}

        public override void Fire()
        {
            // Plays only while gameplay is the active state, so a sound fired during any other
            // state is dropped.
            if (Game1.current_state == Game1.gameplay_state)
            {
                Globals.PlayCue(this.filename);
            }
        }

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
			XElement subScript = new XElement("Sound");
			subScript.SetAttributeValue("filename", filename);
			subScript.SetAttributeValue("next_event_id", 1337);
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);
		}
	}

	/// <summary>
	/// Changes the emotion animation of the scene's current character, so a character must be
	/// current when this fires.
	/// </summary>
	public class EmotionChange : Event
	{
		public readonly Animation.Type emotion;

		public EmotionChange(Animation.Type emotion) : base(Event.Type.EmotionChange)
		{
			this.emotion = emotion;
		}

		public override void Fire()
		{
			SceneManager.current_scene.current_character.ChangeEmotion(emotion);
		}

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
			XElement subScript = new XElement("EmotionChange");
			subScript.SetAttributeValue("animation_name", this.emotion.ToString());
			subScript.SetAttributeValue("next_event_id", 1337);
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);
		}
	}

	public class CharacterChange : Event
	{
		public readonly Character.Type char_type;

		public CharacterChange(Character.Type type) : base(Event.Type.CharacterChange)
		{
			this.char_type = type;
		}

		public override void Validate()
		{
			foreach (Character character in SceneManager.current_scene.characters)
			{
				if (character.type == char_type) { return; }
			}
			// Reached only when no character of this type is loaded into the current scene; the
			// message names both the type and the scene.
			throw (new Exception(string.Format("{0} isn't loaded into the scene called {1}", this.char_type, SceneManager.current_scene.type)));
		}

		public override void Fire()
		{
			SceneManager.current_scene.change_character(this.char_type);
		}

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
			XElement subScript = new XElement("CharacterChange");
			subScript.SetAttributeValue("character_name", this.char_type.ToString());
			subScript.SetAttributeValue("next_event_id", 1337);
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);
		}
	}

	/// <summary>
	/// Describes one fade to black and back. Fader does the fading, fires events_to_fire at full
	/// dark, and shows centered_text at that moment if it is set.
	/// </summary>
	public class FadeOutIn : Event
	{
		public List<Event> events_to_fire = new List<Event>(5);
		public readonly String centered_text;
		public readonly Vector2 position;

		/// <summary>
		/// Copies the given events one by one, so later changes to the caller's list do not reach
		/// this event.
		/// </summary>
		public FadeOutIn(List<Event> events_to_fire) : base(Event.Type.FadeInOut)
		{
			foreach (Event temp_event in events_to_fire)
			{
				this.events_to_fire.Add(temp_event);
			}
		}

		public FadeOutIn(Event a) : base(Event.Type.FadeInOut)
		{
			events_to_fire.Add(a);
		}

		public FadeOutIn() : base(Event.Type.FadeInOut) { /*Does nothing.  It's just for fading*/ }

		public FadeOutIn(String centered_text) : base(Event.Type.FadeInOut)
		{
			this.centered_text = centered_text;
			Globals.UniqueCharactersPerSpriteFont(Fonts.GameOverFont, centered_text);
			this.position = new Vector2();
			// The width is cast to int, so with a 1280-wide viewport and a 301-wide string X =
			// (1280 - 301) / 2 = 489 by integer division.
			this.position.X = (Globals.viewport.Width - (int)Fonts.GameOverFont.MeasureString(centered_text).X) / 2;
			this.position.Y = (Globals.viewport.Height - (int)Fonts.GameOverFont.MeasureString(centered_text).Y) / 2;
		}

		public FadeOutIn(Event a, Event b) : base(Event.Type.FadeInOut)
		{
			events_to_fire.Add(a);
			events_to_fire.Add(b);
		}

		public FadeOutIn(Event a, Event b, Event c) : base(Event.Type.FadeInOut)
		{
			events_to_fire.Add(a);
			events_to_fire.Add(b);
			events_to_fire.Add(c);
		}

		/// <summary>
		/// Writes flat siblings in this order: a FadeOut element, each wrapped event's own XML,
		/// then a FadeIn element. Nothing is nested inside the fade.
		/// </summary>
		public override void OutputAsXML(XElement scriptElement)
		{
			//add the fade out
            XElement eventElement = MakeEventElement();
			XElement subScript = new XElement("FadeOut");
			subScript.SetAttributeValue("next_event_id", 1337);
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);

			//add the thing inside the fade outin
			foreach (Event e in events_to_fire)
			{
				e.OutputAsXML(scriptElement);
			}

			//add the fade in
            XElement eventElement2 = MakeEventElement();
			{
				XElement subScript2 = new XElement("FadeIn");
				subScript2.SetAttributeValue("next_event_id", 1337);
                eventElement2.Add(subScript2);
                scriptElement.Add(eventElement2);
			}
		}
	}

	/// <summary>
	/// Carries only a duration in milliseconds, overrides no Fire here, and is written as a
	/// TimeHold element.
	/// </summary>
	public class TimeHold : Event
	{
		public readonly uint milliseconds;

		public TimeHold(uint milliseconds) : base(Event.Type.TimeHold)
		{
			this.milliseconds = milliseconds;
		}

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
			XElement subScript = new XElement("TimeHold");
			subScript.SetAttributeValue("duration", milliseconds);
			subScript.SetAttributeValue("next_event_id", 1337);
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);
		}
	}

	/// <summary>
	/// Adds a graphic of the stored type to the current scene when fired; RemoveGraphic below
	/// removes one the same way.
	/// </summary>
	public class AddGraphic : Event
	{
		private Graphic.Type g_type;

		public AddGraphic(Graphic.Type g_type) : base(Event.Type.AddGraphic)
		{
			this.g_type = g_type;
		}

		public override void Fire()
		{
			SceneManager.current_scene.AddGraphic(g_type);
		}

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
			XElement subScript = new XElement("AddGraphic");
			subScript.SetAttributeValue("graphic_name", g_type.ToString());
			subScript.SetAttributeValue("next_event_id", 1337);
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);
		}
	}

	public class RemoveGraphic : Event
	{
		private Graphic.Type g_type;

		public RemoveGraphic(Graphic.Type g_type) : base(Event.Type.RemoveGraphic)
		{
			this.g_type = g_type;
		}

		public override void Fire()
		{
			SceneManager.current_scene.RemoveGraphic(g_type);
		}

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
			XElement subScript = new XElement("RemoveGraphic");
			subScript.SetAttributeValue("graphic_name", g_type.ToString());
			subScript.SetAttributeValue("next_event_id", 1337);
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);
		}
	}

	public class DisableNode : Event
	{
		private ConversationNode parent;
		private ConversationNode child;

		public DisableNode(ConversationNode parent, ConversationNode child) : base(Event.Type.DisableNode)
		{
			this.parent = parent;
			this.child = child;
		}



		/// <summary>
		/// Disables the child only if the same object is among the parent's children; otherwise
		/// firing does nothing.
		/// </summary>
		public override void Fire()
		{
			foreach (ConversationNode node in this.parent.children)
			{
				if (node == this.child)
				{
					this.child.IsActive = false;
					break;
				}
			}
		}

		public override void OutputAsXML(XElement scriptElement)
		{
            XElement eventElement = MakeEventElement();
			XElement subScript = new XElement("DisableNode");

			subScript.SetAttributeValue("event_id", "DEAL_WITH_THIS_YOURSELF_PELTATIX_YOU_FUCKER");
			subScript.SetAttributeValue("decision_id", "DEAL_WITH_THIS_YOURSELF_PELTATIX_YOU_FUCKER");
			subScript.SetAttributeValue("next_event_id", 1337);
            eventElement.Add(subScript);
            scriptElement.Add(eventElement);
		}
	}
	#endregion
	#endregion

	/// <summary>
	/// Draws a full-screen black overlay whose alpha moves by 0.02 per Update. In one cycle FadeOut
	/// raises alpha to 1 and the overlay holds there while timer counts down. The wrapped events
	/// then fire and alpha falls back to 0, at which point the script resumes.
	/// </summary>
	public class Fader
	{
		/// <summary>
		/// Starts at 0 and is kept within [0, 1] by the clamp in Update.
		/// </summary>
		private float alpha_value;
		private Texture2D white_dot;
		private bool going_up;
		private FadeOutIn cue;
		/// <summary>
		/// Counts Updates spent at full dark. It is set only when the cue has text, so otherwise it
		/// stays at 0 or below and the hold ends at once.
		/// </summary>
		private int timer;
		private Script script;
		private List<Event> events;

		public bool IsDone
		{
			get
			{
				// True before any FadeOut, since alpha starts at 0 and going_up at false, so
				// Update does nothing until FadeOut is called.
				return !this.going_up && this.alpha_value == 0;
			}
		}

		public bool CompletelyDark
		{
			get
			{
				return this.alpha_value == 1.0F;
			}
		}

		public bool CompletelyClear
		{
			get
			{
				return this.alpha_value == 0.0F;
			}
		}

		public Fader()
		{
			this.white_dot = Globals.Load("white_dot");
		}

		public void FadeOut(FadeOutIn cue, Script script)
		{
			// Keeps the cue's own list, not a copy.
			this.events = cue.events_to_fire;
			this.cue = cue; //store to fire off an event when we're all clear
			this.script = script;
			if (!String.IsNullOrEmpty(cue.centered_text))
			{
				// 120 gives a hold of 121 Updates at full dark, counting the one that reaches it,
				// because the counter is tested before it is decremented.
				this.timer = 120;
			}

			this.going_up = true;
		}

		private void FireEvents()
		{
			// Before any FadeOut both fields are null and nothing fires.
			if (this.events == null || this.script == null) { return; }
			foreach (Event e in this.events)
			{
				// Events fire in list order through the script.
				this.script.FireEvent(e);
			}
		}

		public void FadeIn()
		{
			// Starts lowering alpha at once, even before full dark, and the wrapped events are not
			// fired.
			this.going_up = false;
		}

		public void Update()
		{
			if (IsDone) { return; }

			if (this.going_up)
			{
				alpha_value += 0.02f;
			}
			else
			{
				alpha_value -= 0.02f;
			}

			// 0.02 steps may not sum exactly to 1. The clamp cuts the last step to exactly 1, or
			// to 0 on the way down, so the == tests below can match.
			alpha_value = MathHelper.Clamp(alpha_value, 0, 1);
			// NextSet runs once per cycle: once alpha hits 0 with going_up false, IsDone stays
			// true and the early return skips later Updates.
			if (this.IsDone) //this can happen when we're fading down
			{
				if (this.script != null)
				{
					this.script.NextSet(); // we need to resume
				}
			}
			// When the hold ends, going_up is cleared before FireEvents, so the next Update starts
			// fading back in.
			if (this.going_up && this.alpha_value == 1.0F)
			{
				if (this.timer <= 0)
				{
					this.going_up = false;
					this.FireEvents();
				}
				this.timer--;
			}
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			// white_dot is stretched over the viewport and tinted black scaled by alpha, so 0 is
			// invisible and 1 is fully opaque.
			spriteBatch.Draw(this.white_dot, Globals.viewport, Color.Black * alpha_value);
			// Reads cue, so FadeOut must have run before the first Draw; the text shows only while
			// alpha is exactly 1.
			if (this.cue.centered_text != null && this.CompletelyDark)
			{
				spriteBatch.DrawString(Fonts.GameOverFont, this.cue.centered_text, this.cue.position, Color.White);
			}
		}
	}

	/// <summary>
	/// Collects every character used with a font and writes each, escaped for XML, as a
	/// CharacterRegion line for the font description.
	/// </summary>
	public class FontAndUniqueCharacters
	{
		public readonly SpriteFont font;
		private List<char> unique_characters;
		public readonly String desc;

		public FontAndUniqueCharacters(SpriteFont font, String desc)
		{
			unique_characters = new List<char>(300);
			this.font = font;
			this.desc = desc;
		}

		public void AddUniqueCharacters(String text)
		{
			// Null text is ignored. Characters keep the order of their first appearance, and
			// List.Contains makes each check linear in the number already stored.
			if (text == null) { return; }
			foreach (char temp in text)
			{
				if (!unique_characters.Contains(temp))
				{
					unique_characters.Add(temp);
				}
			}
		}

		public void OutputToTXT()
		{
			// The folder and file paths are relative to the process's working directory;
			// StreamWriter replaces any existing file of the same name.
			if (!System.IO.Directory.Exists("Fonts"))
			{
				System.IO.Directory.CreateDirectory("Fonts");
			}
			String txtfilename = "Fonts/" + this.desc + ".txt";
			using (System.IO.StreamWriter temp_file = new System.IO.StreamWriter(txtfilename))
			{
				foreach (char c in unique_characters)
				{
					// Each character is its own region, with the same value as start and end;
					// SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities.
					temp_file.WriteLine(String.Format("<CharacterRegion><Start>{0}</Start><End>{0}</End></CharacterRegion>", System.Security.SecurityElement.Escape(c.ToString())));
				}
			}
		}
	}

	/// <summary>
	/// Holds the game's fonts as static fields shared across states; each field is null until it is
	/// assigned.
	/// </summary>
	public class Fonts
	{
		public static SpriteFont BriefingFont;
		public static SpriteFont RobotFont;
		public static SpriteFont VictoryFont;
		public static SpriteFont TitleFont;
		public static SpriteFont ETextFont;
		public static SpriteFont GameOverFont;
		public static SpriteFont SubtitleFont;
		public static SpriteFont MenuFont;
		public static SpriteFont Moire18Japanese;

		/// <summary>
		/// Loads eight fonts and registers each with Globals.AddFont under its field name. This
		/// must run before code that reads these fields, such as the DemoOverState constructor and
		/// the default EText constructors.
		/// </summary>
		public static void Load()
		{
			TitleFont = Globals.LoadFont("Fonts_1X/Moire22Bold");
			BriefingFont = Globals.LoadFont("Fonts_1X/Moire22");
			VictoryFont = Globals.LoadFont("Fonts_1X/Moire52");
			ETextFont = Globals.LoadFont("Fonts_1X/Moire18");
			GameOverFont = Globals.LoadFont("Fonts_1X/Moire36");
			SubtitleFont = Globals.LoadFont("Fonts_1X/SubtitleFont");
			RobotFont = Globals.LoadFont("Fonts_1X/Quartz24");
			MenuFont = Globals.LoadFont("Fonts_1X/GreatLakes25");
			Globals.AddFont(BriefingFont, "BriefingFont");
			Globals.AddFont(RobotFont, "RobotFont");
			Globals.AddFont(VictoryFont, "VictoryFont");
			Globals.AddFont(TitleFont, "TitleFont");
			Globals.AddFont(ETextFont, "ETextFont");
			Globals.AddFont(GameOverFont, "GameOverFont");
			Globals.AddFont(SubtitleFont, "SubtitleFont");
			Globals.AddFont(MenuFont, "MenuFont");
		}
	}
}
