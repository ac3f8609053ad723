/*
 * Drives the whole game through its states on the one game thread that GameFixture owns. Play
 * first resets the scene list, the Guide's test hooks and the exit flag, then starts each test at
 * the logo. Input is faked by writing Controls' fields and calling the current state's Update,
 * while Frame runs a real Update and Draw. Message boxes are answered from the answer field and
 * their texts are collected in asked. Private fields of Script and CutScene are read by reflection
 * to find the current line and the drawn panels.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Fivesome;
using Fivesome.Scripts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Fivesome.Tests
{
    /// <summary>
    /// Each job of the game, driven through Game1's state machine with Controls' fields and the
    /// Guide stand-in's test answer.
    /// </summary>
    [Collection("game")]
    public class GameTests
    {
        /// <summary>
        /// The exact box texts, matched against the entries in asked.
        /// </summary>
        const string CONSENT = "This game contains sexual references references. Do you wish to continue?";
        const string CANNOT_BUY = "Your profile is unable to purchase this game.";

        /// <summary>
        /// Finds private instance fields, for reading the internals of Script and CutScene.
        /// </summary>
        static readonly BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        readonly GameFixture fixture;
        /// <summary>
        /// Every box text in this test, in order; xUnit makes a new GameTests for each test, so the
        /// list starts empty.
        /// </summary>
        readonly List<string> asked = new List<string>();
        /// <summary>
        /// The button index every box returns: 0 is the first button, and null is a box closed
        /// without one.
        /// </summary>
        int? answer = 0;

        public GameTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        #region HELPERS

        /// <summary>
        /// Runs a test on the game's thread from the logo, unpaid, at the first scene.
        /// </summary>
        void Play(System.Action test)
        {
            // Run blocks until the body has finished on the game thread and rethrows its exception
            // here.
            fixture.Run(() =>
            {
                Guide.bought_for_test = false;
                Guide.answer_for_test = (title, text) => { asked.Add(text); return answer; };
                fixture.exiting = false;
                // Twelve steps back, as many as the scenes the trial tests play through, so each
                // test starts at the first scene wherever an earlier one stopped.
                for (int i = 0; i < 12; i++)
                    SceneManager.PreviousScene();
                Game1.current_state = Game1.logo_state;
                // The finally clears the hooks even when an assertion throws, so a failed test
                // cannot leave the game bought or its boxes answered.
                try { test(); }
                finally
                {
                    Guide.bought_for_test = false;
                    Guide.answer_for_test = null;
                }
            });
        }

        static void Update()
        {
            // Runs only the current state's Update, with a zero GameTime and no drawing.
            Game1.current_state.Update(new GameTime());
        }

        /// <summary>
        /// One press, seen by the current state or by the given update.
        /// </summary>
        static void Press(Keys key, System.Action update = null)
        {
            // Previous is cleared so the key counts as newly down whatever was down before;
            // current is cleared afterwards so the next Press sees it go down again.
            Controls.previous_keyboard = new KeyboardState();
            Controls.current_keyboard = new KeyboardState(key);
            (update ?? Update)();
            Controls.current_keyboard = new KeyboardState();
        }

        static void Press(Buttons button)
        {
            Controls.previous_gamepad = new GamePadState();
            // Only this button is down; the sticks and triggers are at rest.
            Controls.current_gamepad = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, button);
            Update();
            Controls.current_gamepad = new GamePadState();
        }

        /// <summary>
        /// One real frame of the game: Update with no key down, then Draw.
        /// </summary>
        void Frame()
        {
            // Some steps only take effect here: the loading screen needs drawn frames before it
            // loads, and an exit is seen only after a frame.
            fixture.game.RunOneFrame();
        }

        void ToMenu()
        {
            // The first Enter leaves the logo; the second leaves press start for the consent
            // warning.
            Press(Keys.Enter);
            Assert.Same(Game1.pressstart_state, Game1.current_state);
            Press(Keys.Enter);
            Assert.Same(Game1.languagewarning_state, Game1.current_state);
            // The update shows the consent box, and 0, its first button, opens the menu.
            answer = 0;
            Update();
            Assert.Same(Game1.menu_state, Game1.current_state);
        }

        /// <summary>
        /// From a briefing: finish the text, go on, and let the loading screen draw once and load.
        /// </summary>
        void BriefingToScene()
        {
            Assert.Same(Game1.briefing_state, Game1.current_state);
            Press(Keys.Enter);
            Assert.Same(Game1.briefing_state, Game1.current_state);
            Press(Keys.Enter);
            Assert.Same(Game1.loading_state, Game1.current_state);
            // The first frame draws the loading screen and the second loads the scene.
            Frame();
            Frame();
            Assert.Same(Game1.gameplay_state, Game1.current_state);
        }

        void ToFirstScene()
        {
            ToMenu();
            // Enter on the first menu item starts the opening comic, and Enter again leaves it for
            // the first briefing.
            Press(Keys.Enter);
            Press(Keys.Enter);
            BriefingToScene();
        }

        static ConversationNode CurrentNode(Script script)
        {
            // Reads Script's private current_node, the node whose lines are showing.
            return (ConversationNode)typeof(Script).GetField("current_node", hidden).GetValue(script);
        }

        static int CurrentIndex(Script script)
        {
            // Reads Script's private index, the line shown within the current node.
            return (int)typeof(Script).GetField("index", hidden).GetValue(script);
        }

        /// <summary>
        /// Whether some path from this node ends in a Success (win) or a Failure (not win).
        /// </summary>
        static bool Reaches(Node node, bool win, int depth)
        {
            // The first Success or Failure among a node's events decides: with win false, a
            // Failure gives false == false, which is true.
            foreach (Event e in ((ConversationNode)node).events)
                if (e is Success || e is Failure)
                    return e is Success == win;
            // With no ending here the children are searched, and the depth limit of 30 stops
            // conversations that loop back on themselves.
            return depth < 30 && node.children.Exists(c => Reaches(c, win, depth + 1));
        }

        /// <summary>
        /// Reads the scene with Enter and, at each choice, picks a reply that leads to a win (or
        /// a failure) with Down and Up, until the scene ends.
        /// </summary>
        static void PlayScene(bool win)
        {
            Script script = SceneManager.current_scene.script;
            // At most 300 presses, stopping as soon as the state leaves gameplay.
            for (int step = 0; step < 300 && Game1.current_state == Game1.gameplay_state; step++)
            {
                ConversationNode node = CurrentNode(script);
                // At the last line of a node with replies a reply must be chosen before Enter.
                if (CurrentIndex(script) == node.max_index && node.children.Count > 0)
                {
                    // The first reply from which the wanted ending can be reached; the assert
                    // fails the test if there is none.
                    int choice = node.children.FindIndex(c => Reaches(c, win, 0));
                    Assert.True(choice >= 0);
                    // Down stops at the last reply, then Up comes back to the chosen one.
                    for (int i = 0; i < node.children.Count; i++)
                        Press(Keys.Down);
                    // With three replies and choice 0, three Downs land on row 2, and two Ups
                    // bring the highlight back to row 0.
                    for (int i = node.children.Count - 1; i > choice; i--)
                        Press(Keys.Up);
                }
                Press(Keys.Enter);
            }
        }

        static List<Cue> Drawn(CutScene cut_scene)
        {
            // Reads the cut scene's private cdo list, the cues it is drawing now.
            return (List<Cue>)typeof(CutScene).GetField("cdo", hidden).GetValue(cut_scene);
        }

        static Rectangle[] DrawnPanels(CutScene cut_scene)
        {
            // The panel_region of each drawn ViewPanel, in drawing order.
            return Drawn(cut_scene).OfType<ViewPanel>().Select(p => p.panel_region).ToArray();
        }

        /// <summary>
        /// Skips through a cut scene with Space until it hands on to another state.
        /// </summary>
        static void SkipThrough()
        {
            // Each round presses Space and then updates once with nothing down, for at most 100
            // rounds, so a cue that follows a removed one gets its update.
            for (int i = 0; i < 100 && Game1.current_state == Game1.cutscene_state; i++)
            {
                Press(Keys.Space);
                Update();
            }
        }

        /// <summary>
        /// The box around every drawn pixel of a text, drawn once off screen.
        /// </summary>
        Rectangle DrawnBox(WrappedText text)
        {
            // The target is 960 by 640 and cleared to transparent, so any pixel with alpha above
            // zero belongs to the text.
            GraphicsDevice device = fixture.game.GraphicsDevice;
            using (RenderTarget2D target = new RenderTarget2D(device, 960, 640))
            using (SpriteBatch batch = new SpriteBatch(device))
            {
                device.SetRenderTarget(target);
                device.Clear(Color.Transparent);
                batch.Begin();
                text.Draw(batch);
                batch.End();
                // Drawing goes back to the back buffer before the target's pixels are read.
                device.SetRenderTarget(null);
                Color[] pixels = new Color[960 * 640];
                target.GetData(pixels);
                // Pixel i lies at x = i % 960 and y = i / 960; i = 1925 is x 5, y 2. If nothing
                // was drawn, Min throws and the test fails.
                int[] drawn = Enumerable.Range(0, pixels.Length).Where(i => pixels[i].A > 0).ToArray();
                int left = drawn.Min(i => i % 960), top = drawn.Min(i => i / 960);
                // Width and height are max minus min, one less than the count of pixels across.
                return new Rectangle(left, top, drawn.Max(i => i % 960) - left, drawn.Max(i => i / 960) - top);
            }
        }

        #endregion

        #region START

        [Fact]
        public void Logo_and_press_start_lead_to_the_consent_box_whose_yes_opens_the_menu()
        {
            Play(() =>
            {
                // The frame rate counter is found by its type name among the game's components.
                Assert.Contains(fixture.game.Components, c => c.GetType().Name == "FrameRateCounter");
                Frame();
                ToMenu();
                // Exactly one box, the consent question, is asked on the way to the menu.
                Assert.Equal(new[] { CONSENT }, asked);
                Frame();
            });
        }

        [Fact]
        public void Consent_box_closed_asks_again_and_no_exits_the_game()
        {
            Play(() =>
            {
                Press(Keys.Enter);
                Press(Keys.Enter);
                // A box closed with no button keeps the warning state and asks again on each
                // update: two updates, two boxes.
                answer = null;
                Update();
                Update();
                Assert.Equal(2, asked.Count);
                Assert.Same(Game1.languagewarning_state, Game1.current_state);
                Frame();
                Assert.False(fixture.exiting);

                // 1 is the second button; the fixture's Exiting handler records the exit only once
                // a real frame has run.
                answer = 1;
                Update();
                Frame();
                Assert.True(fixture.exiting);
            });
        }

        [Fact]
        public void Back_at_press_start_enter_asks_for_consent_again()
        {
            Play(() =>
            {
                ToMenu();
                Press(Keys.Escape);
                Assert.Same(Game1.pressstart_state, Game1.current_state);
                // Enter returns to the consent warning, and the next update asks again; that box
                // is the second, because ToMenu already answered one.
                Press(Keys.Enter);
                Update();
                Assert.Equal(2, asked.Count);
                Assert.Same(Game1.menu_state, Game1.current_state);
            });
        }

        [Fact]
        public void Bouncing_text_wrapped_onto_several_lines_pulses_around_the_middle_of_the_whole_text()
        {
            Play(() =>
            {
                // The text is centred on 480, 320, the middle of the 960 by 640 target, and is
                // long enough to wrap.
                BouncingText text = new BouncingText(Fonts.Moire22Bold, new Vector2(480, 320),
                    "Press Start to play the game and meet the five girls", 300);
                Rectangle still = DrawnBox(text);
                for (int i = 0; i < 10; i++)
                    text.Update();
                Rectangle grown = DrawnBox(text);
                Assert.True(grown.Width > still.Width && grown.Height > still.Height);
                foreach (Rectangle box in new[] { still, grown })
                {
                    // Both boxes keep their centre within 6 pixels of 480, 320, so the pulse grows
                    // around the middle of the whole text.
                    Assert.InRange(box.Center.X, 474, 486);
                    Assert.InRange(box.Center.Y, 314, 326);
                }
            });
        }

        #endregion

        #region MENU

        [Fact]
        public void Main_menu_down_skips_the_buy_item_only_when_the_game_is_bought()
        {
            Play(() =>
            {
                ToMenu();
                // While the game is unpaid, two Downs from New game reach the buy item; Enter
                // there shows the cannot-buy box and the game keeps running.
                Press(Keys.Down);
                Press(Keys.Down);
                Press(Keys.Enter);
                Assert.Equal(CANNOT_BUY, asked.Last());
                Assert.False(fixture.exiting);

                // Once bought, an update lets the menu see it; the same two Downs now skip the buy
                // item, and Enter exits after a frame.
                Guide.bought_for_test = true;
                Update();
                Press(Keys.Down);
                Press(Keys.Down);
                Press(Keys.Enter);
                Frame();
                Assert.True(fixture.exiting);
            });
        }

        [Fact]
        public void Main_menu_controls_opens_the_control_screen_and_escape_returns()
        {
            Play(() =>
            {
                ToMenu();
                // One Down reaches the controls item.
                Press(Keys.Down);
                Press(Keys.Enter);
                Assert.Same(Game1.control_state, Game1.current_state);
                Frame();
                Press(Keys.Escape);
                Assert.Same(Game1.menu_state, Game1.current_state);
            });
        }

        [Fact]
        public void New_game_plays_the_opening_comic_into_the_first_briefing()
        {
            Play(() =>
            {
                ToMenu();
                Press(Keys.Enter);
                Assert.Same(Game1.cutscene_state, Game1.current_state);
                Update();
                Frame();
                // After one update and one drawn frame only the first panel is drawn, at this
                // region.
                Assert.Equal(new[] { new Rectangle(37, 33, 968, 518) }, DrawnPanels(Game1.opening_comic));

                // Space jumps to the transition into the next panel, and then the panel.
                // A cue removed in an update lets the one after it wait for the next update.
                Press(Keys.Space);
                // The cut scene keeps time by the clock, not by GameTime, which is zero here, so
                // the test sleeps real time between updates.
                Thread.Sleep(20);
                Update();
                Update();
                Assert.Empty(DrawnPanels(Game1.opening_comic));
                Assert.Contains(Drawn(Game1.opening_comic), c => c is Transition);
                // After 600 ms more the transition has run and the second panel is drawn.
                Thread.Sleep(600);
                Update();
                Assert.Equal(new[] { new Rectangle(37, 580, 966, 520) }, DrawnPanels(Game1.opening_comic));

                // Enter leaves the comic for the first briefing.
                Press(Keys.Enter);
                Assert.Same(Game1.briefing_state, Game1.current_state);
                Assert.IsType<MikoBoutique>(SceneManager.current_scene.script);
            });
        }

        #endregion

        #region SCENES

        [Fact]
        public void Briefing_enter_finishes_the_text_then_goes_through_loading_to_the_scene()
        {
            Play(() =>
            {
                ToMenu();
                Press(Keys.Enter);
                Press(Keys.Enter);
                BriefingToScene();
                Assert.IsType<MikoBoutique>(SceneManager.current_scene.script);
            });
        }

        [Fact]
        public void A_winning_path_of_replies_reaches_victory_and_the_next_briefing()
        {
            Play(() =>
            {
                ToFirstScene();
                PlayScene(true);
                Assert.Same(Game1.scenecleared_state, Game1.current_state);
                Frame();
                Press(Keys.Enter);
                Assert.Same(Game1.briefing_state, Game1.current_state);
                // The second scene's script is checked by its type name.
                Assert.Equal("KikiPool", SceneManager.current_scene.script.GetType().Name);
            });
        }

        [Fact]
        public void A_failing_reply_shows_scene_failed_and_enter_restarts_the_briefing()
        {
            Play(() =>
            {
                ToFirstScene();
                PlayScene(false);
                Assert.Same(Game1.scenefailed_state, Game1.current_state);
                // The fail text is static, so it is read without a state instance.
                Assert.Equal("You are a failure", SceneFailedState.fail_message);
                Frame();
                Press(Keys.Enter);
                Assert.Same(Game1.briefing_state, Game1.current_state);
                Assert.IsType<MikoBoutique>(SceneManager.current_scene.script);
            });
        }

        [Fact]
        public void Pause_resumes_on_the_same_line_and_its_controls_screen_returns_to_it()
        {
            Play(() =>
            {
                ToFirstScene();
                Script script = SceneManager.current_scene.script;
                // Two Enters move past the first line, so the index to restore is not zero.
                Press(Keys.Enter);
                Press(Keys.Enter);
                ConversationNode node = CurrentNode(script);
                int index = CurrentIndex(script);
                Assert.True(index > 0);

                Press(Keys.Escape);
                Assert.Same(Game1.pause_state, Game1.current_state);
                Frame();
                Press(Keys.Enter);
                Assert.Same(Game1.gameplay_state, Game1.current_state);
                Assert.Same(node, CurrentNode(script));
                Assert.Equal(index, CurrentIndex(script));

                // Pause again; one Down reaches pause's controls item, and Escape from that screen
                // returns to pause rather than the menu.
                Press(Keys.Escape);
                Press(Keys.Down);
                Press(Keys.Enter);
                Assert.Same(Game1.control_state, Game1.current_state);
                Press(Keys.Escape);
                Assert.Same(Game1.pause_state, Game1.current_state);
            });
        }

        /// <summary>
        /// Two replies and two children without reply text, which are never shown.
        /// </summary>
        class HiddenChildren : Script
        {
            public HiddenChildren(Scene scene) : base(scene)
            {
                head = new HeadNode("");
                head.AddMessage("Which one?");
                // The hidden children sit at list positions 0 and 2, between the shown ones at 1
                // and 3.
                foreach (string reply in new[] { "", "First", "", "Second" })
                {
                    ConversationNode child = new ConversationNode(reply);
                    child.AddMessage(reply);
                    head.AddChild(child);
                }
            }

            public Node Shown(int row)
            {
                // Counts only children with reply text: row 1 is the child Second, at list
                // position 3.
                return head.children.Where(c => c.leading_to_text != "").ElementAt(row);
            }
        }

        [Fact]
        public void The_reply_taken_is_the_highlighted_one_when_some_children_are_hidden()
        {
            Play(() =>
            {
                HiddenChildren script = new HiddenChildren(SceneManager.current_scene);
                for (int round = 0; round < 20; round++)
                {
                    // Each round restarts the script at its head.
                    script.Initialise();
                    // The updates go to this script directly, not to the current state.
                    Press(Keys.Enter, script.Update);
                    // Down stops at the last shown reply.
                    for (int i = 0; i < 3; i++)
                        Press(Keys.Down, script.Update);
                    Node second = script.Shown(1);
                    Press(Keys.Enter, script.Update);
                    // The node reached must be the shown row, list position 3.
                    Assert.Same(second, CurrentNode(script));
                }
            });
        }

        #endregion

        #region TRIAL

        [Fact]
        public void While_unpaid_the_fourth_cleared_scene_shows_demo_over_which_cannot_buy()
        {
            Play(() =>
            {
                ToFirstScene();
                // Scenes one to four are won; after the fourth, Enter on the cleared screen leads
                // to demo over instead of a briefing.
                for (int scene = 1; scene <= 4; scene++)
                {
                    PlayScene(true);
                    Assert.Same(Game1.scenecleared_state, Game1.current_state);
                    Press(Keys.Enter);
                    if (scene < 4)
                        BriefingToScene();
                }
                Assert.Same(Game1.demoover_state, Game1.current_state);
                Frame();
                // Pad A is pressed here; while unpaid it shows the cannot-buy box and stays on
                // demo over.
                Press(Buttons.A);
                Assert.Equal(CANNOT_BUY, asked.Last());
                Assert.Same(Game1.demoover_state, Game1.current_state);
            });
        }

        [Fact]
        public void Once_bought_demo_over_goes_on_and_the_last_scene_plays_the_credits_into_game_over()
        {
            Play(() =>
            {
                ToFirstScene();
                for (int scene = 1; scene <= 4; scene++)
                {
                    // Q and then Enter get each scene past without its replies, as the loop
                    // reaches demo over after four.
                    Press(Keys.Q);
                    Press(Keys.Enter);
                    if (scene < 4)
                        BriefingToScene();
                }
                Assert.Same(Game1.demoover_state, Game1.current_state);

                // Once bought, one update leaves demo over for the fifth briefing.
                Guide.bought_for_test = true;
                Update();
                for (int scene = 5; scene <= 12; scene++)
                {
                    BriefingToScene();
                    Press(Keys.Q);
                    Press(Keys.Enter);
                }
                // After scene twelve the last script is current and the credits cut scene is
                // running.
                Assert.IsType<KristinaMainframe>(SceneManager.current_scene.script);
                Assert.Same(Game1.cutscene_state, Game1.current_state);
                SkipThrough();
                Assert.Same(Game1.gameover_state, Game1.current_state);
                Frame();
            });
        }

        #endregion

        [Fact]
        public void The_credits_start_on_their_first_panel_after_the_opening_comic_has_run()
        {
            Play(() =>
            {
                ToMenu();
                Press(Keys.Enter);
                Update();
                // The opening comic runs for about 1.5 s of real time before Enter leaves it, so
                // its clock has moved on.
                Thread.Sleep(1500);
                Update();
                Press(Keys.Enter);

                // The credits are entered directly; their first panel must show even though
                // another cut scene ran before in the same state.
                Game1.cutscene_state.Enter(Game1.credits);
                Update();
                Update();
                Assert.Equal(new[] { new Rectangle(17, 13, 634, 333) }, DrawnPanels(Game1.credits));
                SkipThrough();
                Assert.Same(Game1.gameover_state, Game1.current_state);
            });
        }
    }
}
