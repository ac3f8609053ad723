using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Fivesome.Cutscenes;
namespace Fivesome
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        AudioEngine audioEngine;
        SoundBank soundBank;
        WaveBank waveBank;

        #region STATES

        /// <summary>
        /// Both state slots are static, so only one state machine exists per process and any state
        /// can switch it through Game1.current_state.
        /// </summary>
        private static IState _previous_state;
        private static IState _current_state;

        /// <summary>
        /// Only one step of history is kept; returning to previous_state and leaving again makes
        /// the two states point back and forth at each other.
        /// </summary>
        public static IState previous_state
        {
            get { return _previous_state; }
        }

        /// <summary>
        /// Assigning the same state that is already current still calls Exit then Enter on it and
        /// overwrites previous_state with itself. Assigning null throws at value.Enter() after the
        /// old state has already exited.
        /// </summary>
        public static IState current_state
        {
            // getter
            get { return _current_state; }

            //setter
            set 
            { 
                // make sure exit method of the current state is called
                if (_current_state != null)
                {
                    // Exit runs on the outgoing state before the new one is entered, so cleanup in
                    // Exit can rely on Enter of the next state not having run yet.
                    _current_state.Exit();

                    // If setting a new current state, we save the state we just exited as our previous state
                    _previous_state = _current_state;
                }

                // Set our current state
                _current_state = value;

                // Enter the state upon setting it!
                value.Enter();
            }
        }

        #endregion

        // STATES
        public static GameplayState gameplay_state;
        public static LogoState logo_state;
        public static MenuState menu_state;
        public static SceneClearedState scenecleared_state;
        public static SceneFailedState scenefailed_state;
        public static BriefingState briefing_state;
        public static GameOverState gameover_state;
        public static CutSceneState cutscene_state;
        public static LanguageWarningState languagewarning_state;
        public static PressStartState pressstart_state;
        public static PauseState pause_state;
        public static DemoOverState demoover_state;
        public static ControlState control_state;
        public static LoadingState loading_state;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            graphics.PreferredBackBufferWidth = 960;
            graphics.PreferredBackBufferHeight = 640;


            Window.Title = "I Must Have a Fivesome - Glimmer Works 2012";

            // this is extremely important to use live storage
            Components.Add(new GamerServicesComponent(this));
            Components.Add(new FrameRateCounter(this));
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // The XACT engine and banks must exist before LoadContent, which hands them to Globals
            // for every state to use.
            audioEngine = new AudioEngine(@"Content\FIVESOME_AUDIO.xgs");
            waveBank = new WaveBank(audioEngine, @"Content\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, @"Content\Sound Bank.xsb");

            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Forcing SimulateTrialMode off means code that checks Guide.IsTrialMode sees the full
            // game during development runs.
            Guide.SimulateTrialMode = false;

            Globals.soundBank = soundBank;
            Globals.audioEngine = audioEngine;

            // The title-safe rectangle and viewport are read once here, so later resolution
            // changes are not reflected in Globals.
            Globals.title_safe_rect = GetTitleSafeArea(0.8f);
            Globals.viewport = GetViewport();

            // Content and fonts must be loaded before the states are built, because state
            // constructors call Globals.Load and read Fonts and Globals.viewport.
            Globals.InitialiseContent(Content);
            Globals.LoadWhiteDot();

            Globals.error_animation = new Animation(Animation.Type.error, "error_animation", new Vector2(236, 210));
            Globals.error_animation.Load();

            Globals.AT_COCOON = false;

            Fonts.Load();
            SceneManager.Initialise();

            gameplay_state = new GameplayState(spriteBatch);
            logo_state = new LogoState(spriteBatch);
            menu_state = new MenuState(this, spriteBatch);
            scenecleared_state = new SceneClearedState(spriteBatch);
            scenefailed_state = new SceneFailedState(spriteBatch);
            briefing_state = new BriefingState(spriteBatch);
            gameover_state = new GameOverState(spriteBatch);
            cutscene_state = new CutSceneState(spriteBatch);
            languagewarning_state = new LanguageWarningState(this);
            pressstart_state = new PressStartState(spriteBatch);
            pause_state = new PauseState(this, spriteBatch);
            demoover_state = new DemoOverState(spriteBatch);
            control_state = new ControlState(spriteBatch);
            loading_state = new LoadingState(spriteBatch);

            // Setting the first state goes through the setter; _current_state is still null, so no
            // Exit runs and previous_state stays null.
            current_state = logo_state;
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Input is sampled once per frame before the state updates, so pressed_once checks
            // within a state see this frame's edge.
            Controls.Update();

            current_state.Update(gameTime);

            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            // One Begin/End pair wraps the whole state draw, so states draw with spriteBatch
            // directly and must not call Begin themselves.
            spriteBatch.Begin();

            // Make sure current state is drawn
            current_state.Draw(gameTime);

            spriteBatch.End();

            base.Draw(gameTime);
        }

        protected Rectangle GetTitleSafeArea(float percent)
        {
            Rectangle retval = new Rectangle(
                  graphics.GraphicsDevice.Viewport.X,
                  graphics.GraphicsDevice.Viewport.Y,
                  graphics.GraphicsDevice.Viewport.Width,
                  graphics.GraphicsDevice.Viewport.Height);
            // With percent 0.8 and a 960x640 viewport, border is 0.1, giving a rectangle at (96,
            // 64) sized 768x512.
            float border = (1f - percent) / 2f;
            // The offsets are taken from the viewport size only, ignoring a non-zero viewport X or
            // Y.
            retval.X = (int)(border * retval.Width);
            retval.Y = (int)(border * retval.Height);
            retval.Width = (int)(percent * retval.Width);
            retval.Height = (int)(percent * retval.Height);
            return retval;
        }

        protected Rectangle GetViewport()
        {
            return new Rectangle(
                  graphics.GraphicsDevice.Viewport.X,
                  graphics.GraphicsDevice.Viewport.Y,
                  graphics.GraphicsDevice.Viewport.Width,
                  graphics.GraphicsDevice.Viewport.Height);
        }

        public void Exit()
        {
            base.Exit();
        }

        #region CUTSCENES

        /// <summary>
        /// These cutscenes are built in static initialisers, before the Game1 constructor and
        /// before any content is loaded.
        /// </summary>
        public static Credits credits = new Credits();
        public static OpeningComic opening_comic = new OpeningComic();
        #endregion

    }
}
