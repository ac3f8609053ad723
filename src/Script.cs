/*
 * Runs a branching conversation over a tree of ConversationNodes and draws it as a bottom-aligned
 * text box. Each node's events play in order: IncrementUntilEText fires events until it reaches a
 * text event, and SetParagraphs lays out the node's text up to that index. Enter or A advances to
 * the next text or, at the node's last index, into the highlighted child. FireEvent applies
 * points, background, character, sound and emotion changes to the shared Scene and may switch
 * Game1.current_state to success or failure. A subclass builds the tree under head in its
 * constructor, and Initialise must run before Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Fivesome
{
    public abstract class Script
    {
        /// <summary>
        /// Position in current_node.events; it only grows within a node and is reset to 0 whenever
        /// a node is entered.
        /// </summary>
        protected int index = 0;
        /// <summary>
        /// Indexes both current_node.children and dialogue_options; the up and down keys keep it
        /// between 0 and the last option.
        /// </summary>
        protected int selected_child = 0;

        protected HeadNode head;
        protected ConversationNode current_node;

        protected Rectangle text_backing;
        protected Texture2D white_dot;
        protected Scene scene;
        protected List<WrappedText> paragraphs = new List<WrappedText>(5);
        protected List<WrappedText> dialogue_options = new List<WrappedText>(5);

        public Script(Scene scene)
        {
            this.scene = scene;
            white_dot = Globals.Load("white_dot");
        }

        private bool TextDrawnIn
        {
            get
            {
                foreach (WrappedText wt in paragraphs)
                   if (!wt.CompletedDrawing)
                        return false;
                return true;
            }
        }

        private void DrawInAllText()
        {
            DrawingInText dit;
            foreach (WrappedText wt in paragraphs)
            {
                dit = wt as DrawingInText;
                if (dit != null)
                    dit.SkipDrawing();
            }
        }

        /// <summary>
        /// True once index reaches the node's max_index; only then are reply options built and
        /// selectable.
        /// </summary>
        private bool AtDecisionScreen
        {
            get { return index == current_node.max_index;}
        }

        public void Initialise()
        {
            current_node = head;
            FirstSet();
        }

        public void Update()
        {   
            // Q leaves the scene as cleared at any point in the conversation.
            if(Controls.pressed_once(Keys.Q))
                Game1.current_state = Game1.scenecleared_state; 
    
            foreach (WrappedText wt in paragraphs)
                wt.Update();


            if (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.A))
            {
                // Audio stops on every Enter or A press, so a voice line is cut off when the
                // player advances or skips.
                Globals.StopAudio();
                // The first press only finishes drawing any text still appearing; a second press
                // is needed to move on.
                if (!TextDrawnIn)
                {
                    DrawInAllText();
                }
                else if (AtDecisionScreen)
                {
                    // A node with no children stays on its decision screen, so further presses do
                    // nothing.
                    if (current_node.children.Count > 0)
                    {
                        current_node = (ConversationNode)current_node.children[selected_child];
                        FirstSet();
                    }
                    
                }
                else
                {
                    NextSet();
                }
            }

            // Checked after Enter is handled, so after a move the new node decides whether the
            // selection keys apply.
            if (AtDecisionScreen)
            {
                if (Controls.up_once())
                {
                    if (selected_child > 0)
                    {
                        selected_child--;
                    }
                }
                else if (Controls.down_once())
                {
                    if (selected_child < dialogue_options.Count - 1) 
                    {
                        selected_child++;
                    }
                }
            }

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(white_dot, text_backing, Color.Black * 0.75f);

            for (int i = 0; i < paragraphs.Count; i++)
            {
                WrappedText wt = paragraphs[i];
                wt.Draw(spriteBatch);
            }

            // Options appear only once every paragraph has finished drawing in; the selected
            // option is yellow and the rest are white.
            if (TextDrawnIn)
            {
                for (int i = 0; i < dialogue_options.Count; i++)
                {
                    WrappedText wt = dialogue_options[i];
                    if (i == selected_child)
                        wt.Draw(spriteBatch, Color.Yellow);
                    else
                        wt.Draw(spriteBatch, Color.White);
                }

            }
        }

        /// <summary>
        /// Used when entering a node: resets the selection and index, then fires events from the
        /// first one up to the first text.
        /// </summary>
        public void FirstSet()
        {
            selected_child = 0;
            index = 0;
            IncrementUntilEText();
            ShuffleChildren();                      //shuffles what the possible continue texts are
            SetParagraphs();
            SetTextBacking();
        }

        public void NextSet() 
        {
            // Does nothing at the last index, so index never passes max_index.
            if (index < current_node.max_index)
            {
                selected_child = 0;
                index++;
                IncrementUntilEText();
                ShuffleChildren();
                SetParagraphs();
                SetTextBacking();
            }
        }

        private void ShuffleChildren()
        {
 	        // OrderBy makes a new sequence and ToArray copies it before Clear, so clearing the
 	        // list it was read from does not empty the result.
            // Children with reply text come first, so the shown replies index the same children.
            Node[]	shuffled = current_node.children.OrderBy(x => x.leading_to_text == "").ThenBy(x => Globals.random.Next()).ToArray();
		    current_node.children.Clear();
		    current_node.children.AddRange(shuffled);
        }

        


        /// <summary>
        /// Fires the event at index, then keeps advancing and firing until it finds a text event or
        /// reaches the last event. With events [sound, emotion, text, sound, text], FirstSet fires
        /// 0 to 2 and stops at 2, and NextSet then fires 3 and 4. The node needs at least one
        /// event, or events[index] throws.
        /// </summary>
        private void IncrementUntilEText() 
        {
            EText eve = current_node.events[index] as EText;
            FireEvent(current_node.events[index]);
            while (eve == null && index < current_node.events.Count - 1)
            {
                index++;
                FireEvent(current_node.events[index]);
                eve = current_node.events[index] as EText;
            }


        }

        /// <summary>
        /// Event types not listed here, such as text, do nothing. A state change made here does not
        /// stop IncrementUntilEText, so later events in the same run still fire.
        /// </summary>
        private void FireEvent(Event eve)
        {
            switch (eve.type)
            {
                case Event.Type.PointReduction:
                    PointReduction pr = (PointReduction)eve;
                    scene.current_points -= pr.points;

                    // Points reaching 0 or below fail the scene at once; for example, 3 points
                    // with a reduction of 5 leave -2.
                    if (scene.current_points <= 0)
                    {
                        SceneFailedState.fail_message = "You are a failure";
                        Game1.current_state = Game1.scenefailed_state;
                    }

                    break;
                case Event.Type.BackgroundChange:
                    BackgroundChange bc = (BackgroundChange)eve;
                    scene.change_background(bc.bg_type);

                    break;
                case Event.Type.Failure:
                    SceneFailedState.fail_message = "You are a failure";
                    Game1.current_state = Game1.scenefailed_state;
                    break;
                case Event.Type.Success:
                    Game1.current_state = Game1.scenecleared_state;
                    break;
                case Event.Type.CharacterChange:
                    CharacterChange cc = (CharacterChange)eve;
                    scene.change_character(cc.character_type);
                    break;
                case Event.Type.Sound:
                    ESound s = (ESound)eve;
                    s.Play();
                    break;
                case Event.Type.EmotionChange:
                    scene.current_character.ChangeEmotion(eve);
                    break;
            }
        
        }

        private void SetTextBacking()
        {
            // With no text at all, the previous backing is left as it was.
            if (paragraphs.Count == 0 && dialogue_options.Count == 0)
                return;

            text_backing = new Rectangle();
            WrappedText top;
            if (paragraphs.Count > 0)
                top = paragraphs[0];
            else
                top = dialogue_options[0];

            WrappedText bottom;
            if (dialogue_options.Count > 0)
                bottom = dialogue_options[dialogue_options.Count - 1];
            else
                bottom = paragraphs[paragraphs.Count - 1];

            // Pads 10 px around the text and takes the width from the top block only. A top
            // boundary of (100, 400, 800, 60) with a bottom edge of 620 gives a backing of (90,
            // 390, 820, 240).
            text_backing.X = top.boundary.X - 10;
            text_backing.Y = top.boundary.Y - 10;
            text_backing.Width = top.boundary.Width + 20;
            text_backing.Height = bottom.boundary.Bottom + 10 - text_backing.Y;
        }

        private void SetParagraphs()
        {
            paragraphs.Clear();         //empty lists first
            dialogue_options.Clear();

            //title will only be part of the true Wrappedtext list (paragraphs) otherwise
            //placing confuses itself
            current_node.MakeTitle(paragraphs, index);
            current_node.MakeMessage(paragraphs, index);
            // Children with empty leading text are left out of the replies; they were shuffled
            // last, so selected_child indexes both lists alike.
            if (AtDecisionScreen)
                current_node.MakeOptions(dialogue_options);

            //get the total height of all the text
            int total_height = 0;
           
            foreach (WrappedText wt in paragraphs)
                total_height += wt.boundary.Height;
            
            foreach (WrappedText wt in dialogue_options)
                total_height += wt.boundary.Height;

            //set position of first text; x is title safe area x, y is distance of bottom border - total height; 
            Vector2 position = new Vector2();
            position.X = Globals.title_safe_rect.X;
            // With a bottom edge of 680 and block heights 60, 40 and 40, the blocks start at 540,
            // 600 and 640, so the last one ends on the bottom edge.
            position.Y = Globals.title_safe_rect.Bottom - total_height;

            //tell all the wrapped texts to change their position

            foreach (WrappedText wt in paragraphs)
            {
                wt.SetPositions(position);
                position.Y += wt.boundary.Height;
            }

            foreach (WrappedText wt in dialogue_options)
            {
                wt.SetPositions(position);
                position.Y += wt.boundary.Height;
            }
        }
    }

}
