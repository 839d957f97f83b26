/*
 * Holds one guest's reaction animations and decides which one plays. A subclass constructor fills
 * reactions and custom_pos and then calls ChangeEmotion. ChangeEmotion looks up an animation by
 * Animation.Type. If the playing animation is reversible, it is reversed and the new one is queued
 * in next_animation, and Update swaps the queued one in once the current one reports finished.
 * LoadFrame loads at most one frame per call, so callers repeat it until it returns false.
 * ChangePosition moves every reaction to a position chosen for the backdrop, or to default_pos
 * when none is set.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
/*
 * Base class for all characters
 */
namespace TokyoHosto
{
    //Base class for characters, which are entities with states

    public abstract class Character
    {
        public enum State
        {
            not_animating,
            animating,
            reversing
        }
        //for saving FPS between characters and animations
        public enum Type
        {
            NONE,
            TOBY,
            MIDORI,
            YAKUZA_GIRL,
            YAKUZA_GUY,
            OFFICE_LADY,
            GYARU,
            POLICE_WOMAN,
            KIMSTER,
            HANDSOME_GUY,
            SCHOOL_GIRL,
            SALARY_MAN,
            AV_GIRL,
            TAISEI,
            POACHED_GIRL,
            SATORO_PROST
        }
        /// <summary>
        /// Position used when no custom_pos entry matches the backdrop; Draw also passes this value
        /// to the current animation.
        /// </summary>
        protected Vector2 default_pos;
        protected List<Animation> reactions;
        //the current animating animation
        protected Animation current_animation;
        //the animation the character would be after its reversing reaction
        protected Animation next_animation;
        //initial_emotion like a serious or idle face
        protected Animation.Type initial_emotion;
        public readonly Character.Type type;

        //constructors
        public Character(Character.Type type)
        {
            this.type = type;
            // 4 is only the starting capacity; subclasses add more (Kimster adds 11) and the list
            // grows.
            reactions = new List<Animation>(4);
        }
        //Returns
        public List<Animation> GetAnimations()
        {
            return reactions;
        }
        //each frame, get the next frame
        public bool LoadFrame()
        {
            // Stops at the first reaction that loaded a frame, so one call loads at most one frame
            // and bumps the shared counter once; false means no reaction loaded one.
            foreach (Animation a in reactions)
            {
                if (a.LoadFrameWithGaps())
                {
                    SceneManager.frames_loaded++;
                    return true;
                }
            }
            return false;
        }
        //as we're changing scenes, dump the textures in memeotory
        public void DumpTextures()
        {
            foreach (Animation a in reactions)
            {
                a.DumpTextures();
            }
        }

        //for custom character positions
        protected List<BackgroundPosition> custom_pos = new List<BackgroundPosition>(3);
        //depending on the background, we may want to change the position
        //the characters as specified by the designers
        public void ChangePosition(Background bg)
        {
            Vector2 new_pos = this.default_pos;
            if (bg != null)
            {
                // There is no break, so if two entries share a backdrop type the later one wins; a
                // null bg or no match keeps default_pos.
                foreach (BackgroundPosition pos in custom_pos)
                {
                    if (pos.type == bg.type)
                    {
                        new_pos = pos.position;
                    }
                }
            }
            foreach (Animation animation in reactions)
            {
                animation.ChangePosition(new_pos);
            }
        }

        //see ^^
        public void Initialise()
        {
            // Picks the first idle reaction in list order; it neither reverses the old animation
            // nor clears next_animation.
            foreach(Animation a in this.reactions)
            {
                if(a.type == Animation.Type.idle)
                {
                    current_animation = a;
                    current_animation.Initialise();
                    return;
                }
            }
            // Without an idle reaction the character shows the shared error animation instead of
            // throwing.
            current_animation = Globals.error_animation;
        }
        //load animation frame textures
        public virtual void Load()
        {
            foreach (Animation animation in this.reactions)
            {
                animation.Load();
            }
        }
        //update the animation to the next frame
        public virtual void Update(GameTime gameTime)
        {
            current_animation.Update(gameTime);
            // The swap happens only when something is queued; a finished animation with nothing
            // queued stays current.
            if (current_animation.AnimationFinished && next_animation != null)
            {
                current_animation = next_animation;
                next_animation = null;
            }
        }
        //draw the current animation
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            // While Globals.AT_COCOON is set, no character is drawn at all.
            if (!Globals.AT_COCOON)
            {
                current_animation.Draw(spriteBatch, default_pos);
            }
        }
        //each character should have a initial emotion
        public void ChangeEmotion(Animation.Type type)
        {
            // First reaction whose type matches wins, so each type should appear once per
            // character.
            foreach(Animation a in this.reactions)
            {
                if(a.type == type)
                {
                    // In the constructors current_animation is still null on the first call, so
                    // idle is set directly there.
                    if(this.current_animation != null && this.current_animation.reversible)
                    {
                        this.current_animation.Reverse(); //reverse the current reaction
                        next_animation = a; // set the character to animate after to the reaction they're supposed to do
                        next_animation.Initialise();
                    }
                    else {
                        this.current_animation = a;
                        this.current_animation.Initialise();
                    }
                    return;
                }
            }
            // An unknown type shows the error animation and leaves any queued next_animation in
            // place.
            current_animation = Globals.error_animation;
        }
    }
}
