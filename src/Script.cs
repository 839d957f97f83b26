/*
 * Drives one conversation tree: it walks the nodes' event lists, fires each event, shows text a
 * page at a time and then turns the player's pick into the next node. Initialise prepares every
 * reachable node and opens the head with FirstSet. After that, Update is called each frame to run
 * the fade, the skull and the timers and to read input, and Draw renders the same state. The field
 * index points into current_node.events and selected_child into current_node.children, and
 * FirstSet, NextSet, SetCurrentNode and IncrementUntilEText all move these two together.
 * GetAnimationsToLoad separately walks every path through the tree to list the character and
 * emotion pairs the scene may need.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Linq;




namespace TokyoHosto
{
    abstract public class Script
    {
        /// <summary>
        /// Node whose events are being played, and whose children are the choices offered once
        /// index reaches its max_index.
        /// </summary>
        protected ConversationNode current_node;
        protected ConversationNode head;
        /// <summary>
        /// Node taken instead of the player's choice whenever the scene's points are zero or below;
        /// it may be null.
        /// </summary>
        protected ConversationNode failure_node;
        /// <summary>
        /// Position in current_node.events of the event now on screen; it ranges from 0 to
        /// current_node.max_index.
        /// </summary>
        protected int index;
        /// <summary>
        /// Index into current_node.children in their original order, including inactive children,
        /// so it matches WrappedText.original_index.
        /// </summary>
        protected int selected_child;
        protected Rectangle text_backing;
        protected Texture2D white_dot;
        protected List<WrappedText> paragraphs = new List<WrappedText>(5);
        protected List<WrappedText> dialogue_options = new List<WrappedText>(5);
        protected Scene scene;
        private Skull skull = new Skull();
        /// <summary>
        /// Milliseconds until the text advances by itself; starting at int.MaxValue means nothing
        /// advances until an EText sets display_time.
        /// </summary>
        public double text_time = int.MaxValue;
        private Fader fader;

        /// <summary>
        /// Brightness of the selected option's yellow; it swings between 0 and 1 under
        /// UpdateAlphaVal.
        /// </summary>
        private float alpha_val = 1;
        private bool going_up = false;
        /// <summary>
        /// Milliseconds left in a TimeHold; while above zero, Update accepts no input and Draw
        /// shows only the skull.
        /// </summary>
        public double timer;
        /// <summary>
        /// Whether the selected option is drawn highlighted; touch devices start with it off until
        /// an option is touched.
        /// </summary>
        private bool should_glow = true;

        public Script(Scene scene)
        {
            // white_dot is stretched over text_backing in Draw to make the dark panel behind the
            // text.
            fader = new Fader();
            this.scene = scene;
            white_dot = Globals.Load("white_dot");
        }

        /// <summary>
        /// Each node writes itself into scriptElement in GetAllNodes order, so the failure node, if
        /// any, comes last.
        /// </summary>
        public void OutputAsXML(XElement scriptElement) {

            List<ConversationNode> all_nodes = GetAllNodes();

            foreach(ConversationNode cn in all_nodes) {
                cn.OutputAsXML(scriptElement);
            }
        }

        public void LoadAudio()
        {
            skull.LoadAudio();
        }

        /// <summary>
        /// Moves alpha_val by 0.05 per call, so a full swing from 1 to 0 takes about 20 calls. The
        /// clamp makes sure the value lands exactly on 0 or 1, because only then does the equality
        /// test flip the direction.
        /// </summary>
        private void UpdateAlphaVal()
        {
            if (going_up)
            {
                alpha_val += .05f;
            }

            else
            {
                alpha_val -= .05f;
            }

            alpha_val = MathHelper.Clamp(alpha_val, 0, 1);

            if (going_up && alpha_val == 1 || !going_up && alpha_val == 0)
            {
                going_up = !going_up;
            }
        }

        /// <summary>
        /// True only when every paragraph has finished drawing in. An empty paragraph list counts
        /// as drawn in.
        /// </summary>
        private bool TextDrawnIn
        {
            get
            {
                foreach (WrappedText wt in paragraphs)
                {
                    if (!wt.CompletedDrawing)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Only DrawingInText paragraphs can be skipped; other WrappedText kinds are left as they
        /// are.
        /// </summary>
        private void DrawInAllText()
        {
            foreach (WrappedText wt in paragraphs)
            {
                if (wt is DrawingInText)
                {
                    (wt as DrawingInText).SkipDrawing();
                }
            }
        }

        /// <summary>
        /// The decision screen is the node's last event; only there are options built, navigated
        /// and picked.
        /// </summary>
        private bool AtDecisionScreen
        {
            get
            {
                return index == current_node.max_index;
            }
        }

        public List<CharacterAnimation> GetAnimationsToLoad()
        {
            List<List<ConversationNode>> all_paths = GetAllPaths();
            return GetCharacterAnimationList(all_paths);
        }

        /// <summary>
        /// Must run before Update or Draw, because FirstSet needs current_node and the nodes need
        /// their own Initialise and Validate first.
        /// </summary>
        public void Initialise()
        {
            List<ConversationNode> all_nodes = GetAllNodes();

            foreach (ConversationNode cn in all_nodes)
            {
                cn.Initialise();
                cn.Validate();
            }

            current_node = head;
            FirstSet();

            if (Globals.HAS_TOUCH)
            {
                should_glow = false;
            }
        }

        /// <summary>
        /// Each path is replayed from the scene's last character in the idle state, so one path's
        /// character changes don't carry into the next path. For example, a path with
        /// CharacterChange to X and then EmotionChange to happy adds (X, idle) and then (X, happy).
        /// The failure node is replayed on its own from the same starting state, since the tree
        /// paths never include it.
        /// </summary>
        private List<CharacterAnimation> GetCharacterAnimationList(List<List<ConversationNode>> all_paths)
        {
            List<CharacterAnimation> all_animations = new List<CharacterAnimation>(20);
            Character.Type current_character = Character.Type.NONE;
            Animation.Type animation = Animation.Type.idle;

            current_character = SceneManager.current_scene.last_character.type;

            foreach (List<ConversationNode> path in all_paths)
            {
                animation = Animation.Type.idle;
                current_character = SceneManager.current_scene.last_character.type;
                foreach (ConversationNode cn in path)
                {
                    foreach (Event eve in cn.events)
                    {
                        if (eve.type == Event.Type.FadeInOut)
                        {
                            FadeOutIn foi = (FadeOutIn)eve;
                            // A fade's inner events are checked before the fade event itself, in
                            // the same order in which the fade will fire them.
                            foreach (Event inner_eve in foi.events_to_fire)
                            {
                                CheckEvent(inner_eve, all_animations, ref current_character, ref animation);
                            }
                        }
                        CheckEvent(eve, all_animations, ref current_character, ref animation);
                    }
                }
            }

            animation = Animation.Type.idle;
            current_character = SceneManager.current_scene.last_character.type;

            if (failure_node != null)
            {
                foreach (Event eve in failure_node.events)
                {
                    if (eve.type == Event.Type.FadeInOut)
                    {
                        FadeOutIn foi = (FadeOutIn)eve;
                        foreach (Event inner_eve in foi.events_to_fire)
                        {
                            CheckEvent(inner_eve, all_animations, ref current_character, ref animation);
                        }
                    }
                    CheckEvent(eve, all_animations, ref current_character, ref animation);
                }
            }

            return all_animations;
        }

        /// <summary>
        /// A CharacterChange resets the emotion to idle, because a new character starts idle. An
        /// EmotionChange pairs the new emotion with whichever character was last set on this path.
        /// </summary>
        private void CheckEvent(Event eve, List<CharacterAnimation> all_animations, ref Character.Type char_type, ref Animation.Type ani_type)
        {
            if (eve.type == Event.Type.CharacterChange)
            {
                CharacterChange other_eve = (CharacterChange)eve;
                char_type = other_eve.char_type;
                ani_type = Animation.Type.idle;
                AddCharAni(all_animations, new CharacterAnimation(char_type, ani_type));
            }

            else if (eve.type == Event.Type.EmotionChange)
            {
                EmotionChange other_eve = (EmotionChange)eve;
                ani_type = other_eve.emotion;
                AddCharAni(all_animations, new CharacterAnimation(char_type, ani_type));
            }
        }

        /// <summary>
        /// Pairs with an error animation or no character are dropped. Duplicates are removed with
        /// List.Contains, so the result lists each pair once.
        /// </summary>
        private void AddCharAni(List<CharacterAnimation> all_animations, CharacterAnimation char_ani)
        {
            if (char_ani.ani_type == Animation.Type.error || char_ani.char_type == Character.Type.NONE)
            {
                return;
            }

            if (!all_animations.Contains(char_ani))
            {
                all_animations.Add(char_ani);
            }
        }

        /// <summary>
        /// Builds every path from the head to a leaf, or to the point where a path would loop, by
        /// depth-first search.
        /// </summary>
        private List<List<ConversationNode>> GetAllPaths()
        {
            List<List<ConversationNode>> all_paths = new List<List<ConversationNode>>(20);
            traverse(head, new List<ConversationNode>(10), all_paths);
            return all_paths;
        }

        /// <summary>
        /// Each branch gets its own copy of path, so sibling branches never see each other's nodes.
        /// </summary>
        private void traverse(ConversationNode root, List<ConversationNode> path, List<List<ConversationNode>> all_paths)
        {
            path.Add(root);

            if (root.children.Count == 0)
            {
                CopyPath(all_paths, path);
                return;
            }

            foreach (ConversationNode cn in root.children)
            { 
                // A child already on this path means a loop; the path so far is recorded instead
                // of recursing, which keeps the search finite.
                if (!path.Contains(cn))
                {
                    traverse(cn, CopyList(path), all_paths);
                }
                else
                {
                    CopyPath(all_paths, path);
                }

                // A BackupNode can lead on to a secondary node that is not among its children, so
                // that node is walked as an extra branch.
                if (cn is BackupNode)
                {
                    BackupNode bk = cn as BackupNode;
                    traverse(bk.secondary, CopyList(path), all_paths);
                }
            }
        }

        private List<ConversationNode> CopyList(List<ConversationNode> list)
        {
            List<ConversationNode> new_list = new List<ConversationNode>();
            foreach (ConversationNode cn in list)
            {
                new_list.Add(cn);
            }

            return new_list;
        }

        private void CopyPath(List<List<ConversationNode>> all_paths, List<ConversationNode> path)
        {
            List<ConversationNode> new_list = new List<ConversationNode>(10);
            foreach (ConversationNode cn in path)
            {
                new_list.Add(cn);
            }

            all_paths.Add(new_list);
        }

        /// <summary>
        /// Collects every reachable node by scanning the list again and again until a full pass
        /// adds nothing new. A BackupNode contributes its primary and secondary nodes instead of
        /// its children. As a side effect, this leaves current_node pointing at head.
        /// </summary>
        private List<ConversationNode> GetAllNodes()
        {
            List<ConversationNode> all_nodes = new List<ConversationNode>(30);

            current_node = head;
            bool new_nodes = AddIfUnique(all_nodes, current_node);

            while (new_nodes)
            {
                new_nodes = false;
                // all_nodes grows while this loop runs; reading Count on each pass means new nodes
                // are scanned in the same pass.
                for (int i = 0; i < all_nodes.Count; i++)
                {
                    ConversationNode cn = all_nodes[i];

                    if (cn is BackupNode)
                    {
                        List<ConversationNode> both = (cn as BackupNode).GetPrimaryAndSecondary();

                        for (int j = 0; j < both.Count; j++)
                        {
                            ConversationNode node = both[j];
                            if (AddIfUnique(all_nodes, node))
                            {
                                new_nodes = true;
                            }
                        }
                    }

                    else
                    {
                        for (int j = 0; j < cn.children.Count; j++)
                        {
                            ConversationNode node = (ConversationNode)cn.children[j];
                            if (AddIfUnique(all_nodes, node))
                            {
                                new_nodes = true;
                            }
                        }
                    }
                }
            }

            // The failure node is reached by points, not by links, so it is added on its own at
            // the end.
            if (failure_node != null)
            {
                all_nodes.Add(failure_node);
            }

            return all_nodes;
        }

        /// <summary>
        /// Returns true only when cn was added, and that result is what keeps the scan in
        /// GetAllNodes going.
        /// </summary>
        private bool AddIfUnique(List<ConversationNode> all_nodes, ConversationNode cn)
        {
            if (!all_nodes.Contains(cn))
            {
                all_nodes.Add(cn);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Running out of points beats any choice: when current_points is 0 or below, the next node
        /// is failure_node, whatever selected_child is. A script without a failure node goes on.
        /// </summary>
        private void SetCurrentNode()
        {
            BackupNode bk = current_node.children[selected_child] as BackupNode;

            if (SceneManager.current_scene.current_points <= 0 && failure_node != null)
            {
                current_node = failure_node;
            }

            else if (bk != null)
            {
                // A BackupNode chooses for itself which node it leads to, through PointTo.
                current_node = bk.PointTo();
            }

            else
            {
                current_node = (ConversationNode)current_node.children[selected_child];
            }


            // A node that costs points plays the failure cue and starts the skull animation as
            // soon as it is entered.
            if (current_node.ReducesPoints)
            {
                Globals.PlayCue("failure_noise");
                skull.Initialise();
            }
        }

        /// <summary>
        /// The first press only finishes the text that is drawing in, and a later press moves on.
        /// At the decision screen the highlighted child is taken, and a node with no children stays
        /// where it is.
        /// </summary>
        private void RespondToEnter()
        {
            Globals.StopAudio();

            if (!TextDrawnIn)
            {
                DrawInAllText();
                return;
            }

            if (AtDecisionScreen)
            {
                if (current_node.children.Count > 0)
                {
                    SetCurrentNode();
                    FirstSet();
                }
            }

            else
            {
                NextSet();
            }
        }

        /// <summary>
        /// Picks an option when the touch is released over it. The option's text is mapped back to
        /// a child index, because dialogue_options skips inactive and textless children.
        /// </summary>
        private void RespondToRelease()
        {
            if (AtDecisionScreen)
            {
                for (int i = 0; i < dialogue_options.Count; i++)
                {
                    WrappedText wt = dialogue_options[i];
                    if (Controls.released_once(wt.boundary))
                    {
                        Globals.StopAudio();
                        selected_child = FindSelectedChildFromText(wt.text);
                        SetCurrentNode();
                        FirstSet();
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Works like RespondToEnter, except that at the decision screen a tap moves on only when
        /// there is just one child. With more children, the choice is made by RespondToRelease.
        /// </summary>
        private void RespondToTouch()
        {
            Globals.StopAudio();

            if (!TextDrawnIn)
            {
                DrawInAllText();
                return;
            }

            if (AtDecisionScreen)
            {
                if (current_node.children.Count == 1)
                {
                    SetCurrentNode();
                    FirstSet();
                }
            }

            else
            {
                NextSet();
            }
        }

        /// <summary>
        /// Finds the child whose English text, or non-empty Japanese text, matches the end of the
        /// option text, and returns its position among all children. If nothing matches, it throws.
        /// </summary>
        private int FindSelectedChildFromText(string text)
        {
            int i = 0;
            foreach (ConversationNode cn in current_node.children)
            {
                if (text.EndsWith(cn.leading_to_text) || (text.EndsWith(cn.leading_to_text_JA) && cn.leading_to_text_JA.Length > 0))
                {
                    return i;
                }

                else
                {
                    i++;
                }
            }

            throw new Exception("Couldn't find the selected child from the text");
        }

        /// <summary>
        /// Order matters here: the fade, the skull and the pulse always animate, but while a
        /// TimeHold runs or a fade is unfinished the method returns before any input is read. When
        /// the hold runs out, the next set of text is loaded in that same frame.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            fader.Update();
            skull.Update(gameTime);
            UpdateAlphaVal();

            BleedTextTimer(gameTime);

            if (timer > 0)
            {
                timer -= gameTime.ElapsedGameTime.TotalMilliseconds;
                if (timer <= 0)
                {
                    NextSet();
                }
                else
                {
                    return;
                }

            }

            if (!fader.IsDone)
            {
                return;
            }


            foreach (WrappedText wt in paragraphs)
            {
                wt.Update();
            }

            if (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.A))
            {
                RespondToEnter();
            }

            if (Controls.touched_once())
            {
                RespondToTouch();
            }

            if (Controls.released())
            {
                RespondToRelease();
            }

            // While a finger is down, the option under it is highlighted; on release,
            // RespondToRelease picks it.
            if (Controls.touched())
            {
                SetGlowing();
            }

            if (AtDecisionScreen)
            {
                if (Controls.up_once())
                {
                    MoveUp();
                }

                else if (Controls.down_once())
                {
                    MoveDown();
                }
            }
        }

        /// <summary>
        /// Touching something other than an option clears the highlight, so lifting the finger
        /// there selects nothing visible.
        /// </summary>
        private void SetGlowing()
        {
            if (AtDecisionScreen)
            {
                foreach (WrappedText wt in dialogue_options)
                {
                    if (Controls.touched(wt.boundary))
                    {
                        UpdateAlphaVal();
                        selected_child = FindSelectedChildFromText(wt.text);
                        should_glow = true;
                        return;
                    }
                }
                should_glow = false;
            }
        }

        /// <summary>
        /// Selects the first active child. If no child is active, the loop stops on the last child.
        /// </summary>
        private void PointToFirst()
        {
            selected_child = 0;

            if (current_node.children.Count == 0)
            {
                // No children
                return;
            }

            while (!current_node.children[selected_child].IsActive && selected_child < current_node.children.Count - 1)
            {
                selected_child++;
            }
        }

        /// <summary>
        /// Steps down, skipping inactive children by recursing. If it lands on an inactive last
        /// child, it turns back and searches upward instead.
        /// </summary>
        private void MoveDown()
        {
            if (selected_child < current_node.children.Count - 1)
            {
                selected_child++;
            }

            if (!current_node.children[selected_child].IsActive)
            {
                if (selected_child == current_node.children.Count - 1)
                {
                    MoveUp();
                }

                else
                {
                    MoveDown();
                }
            }
        }

        /// <summary>
        /// The mirror of MoveDown: it skips inactive children upward, and an inactive first child
        /// sends the search back down.
        /// </summary>
        private void MoveUp()
        {
            if (selected_child > 0)
            {
                selected_child--;
            }

            if (!current_node.children[selected_child].IsActive)
            {
                if (selected_child == 0)
                {
                    MoveDown();
                }

                else
                {
                    MoveUp();
                }
            }
        }

        /// <summary>
        /// A TimeHold shows only the skull and an unfinished fade shows only the fader. Otherwise
        /// it draws the dark panel, the paragraphs and, once they are fully drawn in, the options.
        /// The selected option pulses yellow with alpha_val.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (timer > 0)
            {
                skull.Draw(spriteBatch);
                return;
            }

            if (!fader.IsDone)
            {
                fader.Draw(spriteBatch);
                return;
            }

            spriteBatch.Draw(white_dot, text_backing, Color.Black * .75f);

            for (int i = 0; i < paragraphs.Count; i++)
            {
                WrappedText wt = paragraphs[i];
                wt.Draw(spriteBatch);
            }

            if (TextDrawnIn)
            {
                for (int i = 0; i < dialogue_options.Count; i++)
                {
                    WrappedText wt = dialogue_options[i];

                    if (selected_child == wt.original_index && should_glow)
                    {
                        wt.Draw(spriteBatch, Color.Yellow * alpha_val);
                    }
                    else
                    {
                        wt.Draw(spriteBatch, Color.White);
                    }
                }
            }
            skull.Draw(spriteBatch);
        }

        /// <summary>
        /// Starts a node from its first event. IncrementUntilEText must run before the text is
        /// built, because it moves index forward past non-text events.
        /// </summary>
        public void FirstSet()
        {
            PointToFirst();
            index = 0;
            IncrementUntilEText();
            ShuffleChildren();
            SetTextTimer();
            SetParagraphs();
            SetTextBacking();
        }

        /// <summary>
        /// Moves on to the following event of the current node. It does nothing once index has
        /// reached max_index, so the decision screen stays until a choice is made.
        /// </summary>
        public void NextSet()
        {
            if (index < current_node.max_index)
            {
                PointToFirst();
                index++;
                IncrementUntilEText();
                ShuffleChildren();
                SetTextTimer();
                SetParagraphs();
                SetTextBacking();
            }

        }

        /// <summary>
        /// Takes display_time from the event at index only when that event is an EText; otherwise
        /// text_time keeps its old value.
        /// </summary>
        private void SetTextTimer()
        {
            if (current_node.events.Count == 0)
            {
                return;
            }

            EText et = current_node.events[index] as EText;

            if (et != null)
            {
                text_time = et.display_time;
            }
        }

        private void ShuffleChildren()
        {
        }

        /// <summary>
        /// Fires events one by one from index and stops at an EText in the current language, a
        /// TimeHold, a FadeInOut or the last event, so each passed event fires once. If it ends on
        /// a last event that is not an EText and there is only one child, it goes straight into
        /// that child, with no decision screen.
        /// </summary>
        private void IncrementUntilEText()
        {
            if (current_node.events.Count == 0)
            {
                return;
            }

            EText et = current_node.events[index] as EText;
            ETextJA etja = current_node.events[index] as ETextJA;
            FireEvent(current_node.events[index]);

            while (!IsEText(et, etja) && current_node.events[index].type != Event.Type.TimeHold && current_node.events[index].type != Event.Type.FadeInOut && index < current_node.max_index)
            {
                index++;
                FireEvent(current_node.events[index]);
                et = current_node.events[index] as EText;
                etja = current_node.events[index] as ETextJA;
            }

            if(index >= current_node.max_index && current_node.children.Count == 1 && et == null)
            {
                SetCurrentNode();
                FirstSet();
            }
        }

        public bool IsEText(EText text, ETextJA ja_text)
        {
            return text != null && text.language == Globals.language;
        }

        /// <summary>
        /// Every event's own Fire runs first. A fade also starts the fader, which is given this
        /// script, and a TimeHold starts the millisecond timer that stops Update.
        /// </summary>
        public void FireEvent(Event eve)
        {
            eve.Fire();

            switch (eve.type)
            {
                case Event.Type.FadeInOut:
                    fader.FadeOut((FadeOutIn)eve, this);
                    break;
                case Event.Type.TimeHold:
                    timer = ((TimeHold)eve).milliseconds;
                    break;

            }
        }

        /// <summary>
        /// Pads the text block by 10 pixels on each side. For example, a first boundary at X 100, Y
        /// 400 and width 600, with the last text's Bottom at 700, gives a backing at X 90, Y 390,
        /// width 620 and height 320.
        /// </summary>
        private void SetTextBacking()
        {
            if (paragraphs.Count == 0 && dialogue_options.Count == 0)
            {
                return;
            }

            text_backing = new Rectangle();
            WrappedText first_t = null;

            if (paragraphs.Count > 0)
            {
                first_t = paragraphs[0];
            }
            else
            {
                first_t = dialogue_options[0];
            }

            WrappedText last_t = null;


            if (dialogue_options.Count > 0)
            {
                last_t = dialogue_options[dialogue_options.Count - 1];
            }
            else
            {
                last_t = paragraphs[paragraphs.Count - 1];
            }

            text_backing.X = first_t.boundary.X - 10;
            text_backing.Y = first_t.boundary.Y - 10;
            text_backing.Width = first_t.boundary.Width + 20;
            text_backing.Height = last_t.boundary.Bottom + 10 - text_backing.Y;
        }

        /// <summary>
        /// Rebuilds the title, message and options for the current index. Options exist only at the
        /// decision screen, and only for active children that have English text.
        /// </summary>
        private void SetParagraphs()
        {
            paragraphs.Clear();
            dialogue_options.Clear();

            current_node.MakeTitle(paragraphs, index);
            current_node.MakeMessage(paragraphs, index);

            if (AtDecisionScreen)
            {
                // og_index counts every child, including skipped ones, so each option knows its
                // position in current_node.children.
                int og_index = 0;
                char alpha = 'A';
                string leading_to_string = "";
                SpriteFont selected_font = Fonts.ETextFont;
                foreach (ConversationNode cn in current_node.children)
                {

                    if (cn.leading_to_text != "" && cn.IsActive)
                    {
                        if (Globals.IsEnglish)
                        {
                            leading_to_string = cn.leading_to_text;
                            selected_font = Fonts.ETextFont;
                        }

                        else if (Globals.IsJapanese)
                        {
                            leading_to_string = cn.leading_to_text_JA;
                            selected_font = Fonts.Moire18Japanese;
                        }

                        dialogue_options.Add(new WrappedText(selected_font, leading_to_string, Globals.title_safe_rect.Width, og_index));
                        alpha++;
                    }
                    og_index++;
                }
            }


            // The text is stacked so that it ends at the bottom of the title-safe area. For
            // example, a Bottom of 680 with heights 60, 40 and 40 puts the first line at Y 540.
            int dialogue_height = 0;
            foreach (WrappedText wt in paragraphs)
            {
                dialogue_height += wt.boundary.Height;
            }

            foreach (WrappedText wt in dialogue_options)
            {
                dialogue_height += wt.boundary.Height;
            }

            Vector2 paragraph_pos = new Vector2();
            paragraph_pos.X = Globals.title_safe_rect.X;
            paragraph_pos.Y = Globals.title_safe_rect.Bottom - dialogue_height;

            foreach (WrappedText wt in paragraphs)
            {
                wt.SetPositions(paragraph_pos);
                paragraph_pos.Y += wt.boundary.Height;
            }

            foreach (WrappedText option_text in dialogue_options)
            {
                option_text.SetPositions(paragraph_pos);
                paragraph_pos.Y += option_text.boundary.Height;
            }
        }

        /// <summary>
        /// Auto-advance waits while a TimeHold is running, so the timed pause is not cut short by
        /// the text timer.
        /// </summary>
        private void BleedTextTimer(GameTime gameTime)
        {
            text_time -= gameTime.ElapsedGameTime.TotalMilliseconds;

            if (text_time <= 0 && timer <= 0)
            {
                NextSet();
            }
        }
    }
}
