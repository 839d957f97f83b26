/*
 * Plays a sprite animation from numbered textures named texture_name plus a four-digit frame
 * number, starting at 0001. Frames are loaded all at once by Load, or one per call through
 * LoadFrame or LoadFrameWithGaps. When no numbered frame exists, the plain texture_name is loaded
 * as a single frame. Gaps in the numbering are filled by repeating the previous frame's texture.
 * Update steps current_frame forward or backward at a fixed rate and stops at either end,
 * Initialise and Reverse choose the direction, and Draw renders the current frame at native size
 * at the stored point plus delta.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class Animation
    {

        public enum Type
        {
            idle,
            yawn,
            smile,
            punch,
            angry,
            happy,
            surprised,
            sneaky,
            sexy,
            excited,
            thinking,
            bored,
            confused,
            idle_shirtless,
            laughing,
            ripoff,
            creeped,
            arrogant,
            shocked,
            frowning,
            blow_kiss,
            offended,
            onedrink,
            pre_milk,
            milk,
            headshake,
            maskoff,
            terrified,
            twodrinks,
            vomit,
            sneakysmile,
            idle_sick,
            error
        }
        //Actual object
        private Rectangle position
        {
            get
            {
                // Size comes from the current frame, so frames of different sizes draw at
                // different sizes; at least one texture must be loaded.
                return new Rectangle(point.X, point.Y, current_texture.Width, current_texture.Height);
            }
        }
        /// <summary>
        /// Milliseconds accumulated toward the next frame step; Update carries any remainder over
        /// instead of resetting it.
        /// </summary>
        protected double frames;
        protected int current_frame;
        private Texture2D current_texture {
            get
            {
                return textures[current_frame];
            }
        }


        /// <summary>
        /// True once playback reaches the end for its direction: the last frame going up, frame 0
        /// going down. It stays true until Initialise or Reverse changes direction, because Update
        /// clamps rather than loops.
        /// </summary>
        public bool AnimationFinished {
            get
            {
                if (going_up)
                {
                    return current_frame == textures.Count - 1;
                }
                else {
                    return current_frame == 0;  
                }
            
            }
        }
        private Point point;
        protected double frame_length;

        //Information about the animation
        public readonly Type type;
        //This is a bit of a hack to reload frames based on when a value is set (textures.Count)
        protected List<Texture2D> textures = new List<Texture2D>(20);
        private bool going_up;
        public readonly bool reversible;

        //Parsing/loading and all that jazz
        private string texture_name;
        /// <summary>
        /// -1 means the frame count is found by probing assets; any other value makes Load fetch
        /// exactly frames 1..num_frames.
        /// </summary>
        protected int num_frames = -1;
        private Vector2 delta;
        /// <summary>
        /// Presence flags for frames 0001 onward, filled by GetTextureList; LoadFrameWithGaps
        /// consumes one entry per call.
        /// </summary>
        private List<bool> map = new List<bool>(20);
        /// <summary>
        /// When false, Load and LoadFrameWithGaps do nothing; LoadFrame does not check it.
        /// </summary>
        public bool TO_LOAD = true;

        //Constructor?
        public Animation(Type type, string texture_name, Vector2 position, bool reversible, float fps, Vector2 delta, int num_frames)
        {
            this.type = type;
            this.texture_name = texture_name;
            this.reversible = reversible;
            this.delta = delta;
            this.num_frames = num_frames;
            this.point = new Point();
            point.X = (int)position.X;  
            point.Y = (int)position.Y;
            // Converts frames per second to milliseconds per frame, e.g. the default 25 fps gives
            // 40 ms.
            this.frame_length = 1000f/fps;
        }

        /// <summary>
        /// Leaves num_frames at -1, so Load discovers the frames by probing.
        /// </summary>
        public Animation(Type type, string texture_name, Vector2 position, bool reversible, float fps, Vector2 delta):
            this(type, texture_name, position, reversible, fps, delta, -1)
        { 
            
        }


        public Animation(Type type, string texture_name, Vector2 position, bool reversible, float fps) :
            this(type, texture_name, position, reversible, fps, Vector2.Zero, -1)
        { 
        
        }

        /// <summary>
        /// Defaults to reversible, 25 fps, no draw offset and probing for the frame count.
        /// </summary>
        public Animation(Type type, string texture_name, Vector2 position):
            this(type, texture_name, position, true, 25f, Vector2.Zero, -1)
        { 
            
        }



        public void ChangePosition(Vector2 position)
        {
            this.point.X = (int)position.X;
            this.point.Y = (int)position.Y;
        }

        /// <summary>
        /// After clearing, the next LoadFrameWithGaps call sees an empty list and rebuilds the
        /// frame map before loading again.
        /// </summary>
        public void DumpTextures()
        {
            textures.Clear();
        }

        public void Load()
        {
            if (!TO_LOAD)
                return;
            if (num_frames == -1)
            {
                this.LoadTexturesDynamically();
            }
            else
            {
                this.LoadTexturesStatically();
            }
        }

        /// <summary>
        /// Loads at most one frame per call and returns true while it loaded something, so callers
        /// can spread loading over several updates. With map [true,false,true]: call 1 loads 0001,
        /// call 2 repeats that texture for slot 2, call 3 loads 0003 and call 4 returns false. With
        /// no numbered frames it loads the single texture once, and later calls return false
        /// because textures then outnumbers the empty map.
        /// </summary>
        public bool LoadFrameWithGaps()
        {

            if (textures.Count > map.Count || !TO_LOAD)
                return false;
            // Rebuilding only when nothing is loaded keeps the map fixed while a load is in
            // progress.
            if( textures.Count == 0 )
            { 
                map.Clear();
                map = GetTextureList(texture_name);
            }
            if (map.Count == 0)
            {
                LoadSingle();
                return true;
            }
            int index = textures.Count;
            if (index < map.Count)
            {
                //To account for starting from 1
                string frame_name = texture_name + (index + 1).ToString("0000");
                if (map[index])
                {
                    textures.Add(Globals.Load(frame_name));
                    return true;
                }
                else
                {
                    // A missing frame reuses the texture before it, keeping list indices aligned
                    // with frame numbers.
                    textures.Add(textures[textures.Count-1]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads the next consecutive frame and returns false at the first one Globals.Load throws
        /// on, so a loop calling it stops at the first gap. If even frame 0001 fails, it falls back
        /// to the single unnumbered texture and returns true.
        /// </summary>
        public bool LoadFrame()
        {
            //Handle loading specific textures
            string frame_name = texture_name + (textures.Count + 1).ToString("0000");
            try
            {
                textures.Add(Globals.Load(frame_name));
                SetDimensions();
                return true;
            }
            catch
            {
                if (textures.Count == 0)
                {
                    this.LoadSingle();
                    SetDimensions();
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        private void SetDimensions()
        {
        }

        /// <summary>
        /// No existence check here: every frame from 0001 to num_frames must load.
        /// </summary>
        private void LoadTexturesStatically()
        {
            for (int i = 1; i <= this.num_frames; i++)
            {
                textures.Add(Globals.Load(texture_name + i.ToString("0000")));
            }
        }

        private void LoadTexturesDynamically()
        {
            // GetTextureList fills and returns the map field, so this local refers to that same
            // list.
            List<bool> map = GetTextureList(texture_name);
            if (map.Count == 0)
            {
                LoadSingle();
                return;
            }
            // Replaces the list rather than appending, so previously loaded frames are discarded.
            this.textures = new List<Texture2D>(map.Count);
            for (int i = 0; i < map.Count; i++)
            {
                if (map[i])
                {
                    textures.Add(Globals.Load(texture_name + (i + 1).ToString("0000")));
                }
                else
                {
                    textures.Add(this.textures[textures.Count-1]);
                }
            
            }
            
        }

        private void LoadSingle()
        {
            textures.Add(Globals.Load(this.texture_name));
        }

        /// <summary>
        /// Restarts forward playback from frame 0; the millisecond accumulator is kept, so the
        /// first step may come early.
        /// </summary>
        public void Initialise()
        {
            this.current_frame = 0;
 
            going_up = true;
        }

        /// <summary>
        /// Playback then runs from the current frame back toward frame 0.
        /// </summary>
        public void Reverse()
        {
            this.going_up = false;
        }

        public virtual void Update(GameTime gameTime)
        {
            this.frames += gameTime.ElapsedGameTime.TotalMilliseconds;
            // At most one step per call even if several frame lengths elapsed; the surplus stays
            // in frames. E.g. at 40 ms per frame, a 100 ms update steps once and keeps 60 ms, so
            // the next update steps again.
            if (frames > this.frame_length)
            {
                frames -= frame_length;
                if (current_frame < textures.Count - 1 && going_up)
                {
                    current_frame++;
                }
                else if(current_frame > 0 && !going_up) {
                    current_frame--;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Vector2 default_position = default(Vector2))
        {
            // Delta is truncated to whole pixels and added on each draw, leaving point itself
            // unchanged.
            Rectangle temp_position = this.position;
            temp_position.X += (int)this.delta.X;
            temp_position.Y += (int)this.delta.Y;
            
            spriteBatch.Draw(current_texture, temp_position, Color.White);
        }

        /// <summary>
        /// Probes frame names from 0001 upward with Globals.AssetExists, records a hit or miss for
        /// each, stops after eight misses in a row and drops those eight trailing entries. Gaps of
        /// up to seven frames stay as false entries. E.g. if only 0001, 0002 and 0004 exist,
        /// probing runs to 0012 and returns [true,true,false,true]; if none exist, the result is
        /// empty.
        /// </summary>
        private List<bool> GetTextureList(string texture_name)
        {
            this.map.Clear();
            
            int empty_spaces = 0;
            int i = 1;
            while (true)
            {
                if (empty_spaces == 8)
                {
                    this.map.RemoveRange(this.map.Count - 8, 8);
                    break;  
                }

                if (Globals.AssetExists(texture_name + i.ToString("0000")))
                {
                    empty_spaces = 0;
                    map.Add(true);
                }
                else
                {
                    empty_spaces++;
                    map.Add(false);
                }
                i++;
            }
            return map;
        }


    }
}
