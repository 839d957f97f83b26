/*
 * Holds a list of MenuItems and a selection index that keyboard or pad input moves up and down,
 * skipping hidden items. Subclasses allocate the options array and fill it with Add. MenuState
 * then reads the chosen item's type through GetSelectedType or GetTouchedType.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace TokyoHosto
{
    public abstract class Menu
    {
        protected MenuItem[] options;
        protected int options_count;

        protected int selected_index;

        public MenuItem Selected
        {
            get { return options[selected_index]; }
        }

        public Menu()
        {
        }

        /// <summary>
        /// The subclass must already have allocated options. Items are stored in the order added,
        /// and nothing checks the count against the array length.
        /// </summary>
        public void Add(MenuItem item)
        {
            options[options_count] = item;
            options_count++;
        }

        /// <summary>
        /// Selects the first visible item; if no item is visible, selected_index keeps its previous
        /// value.
        /// </summary>
        public virtual void Initialise()
        {
            for (int i = 0; i < options_count; ++i)
            {
                if (options[i].visible)
                {
                    selected_index = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Steps down and keeps going while it lands on a hidden item; at the bottom it turns back
        /// up. With items A, B (hidden) and C, and A selected, one press lands on C.
        /// </summary>
        private void MoveDown()
        {
            if (selected_index < options_count - 1)
            {
                selected_index++;
            }

            if (options_count > 0 && !Selected.visible)
            {
                if (selected_index == options_count - 1)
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
        /// Works like MoveDown in the other direction. With A (hidden), B and C, and B selected,
        /// MoveUp reaches A, finds it hidden at the top and calls MoveDown, which leaves B
        /// selected.
        /// </summary>
        private void MoveUp()
        {
            if (selected_index > 0)
            {
                selected_index--;
            }

            if (options_count > 0 && !Selected.visible)
            {
                if (selected_index == 0)
                {
                    MoveDown();
                }
                else
                {
                    MoveUp();
                }
            }
        }

        public void MakeInvisible(MenuItem.Type type)
        {
            SetVisibility(type, false);
        }

        public void MakeVisible(MenuItem.Type type)
        {
            SetVisibility(type, true);
        }

        /// <summary>
        /// Changes every item of that type, not only the first one.
        /// </summary>
        private void SetVisibility(MenuItem.Type type, bool visibility)
        {
            for (int i = 0; i < options_count; ++i)
                if (options[i].type == type)
                    options[i].visible = visibility;
        }

        public MenuItem.Type GetSelectedType()
        {
            if (options_count <= 0)
                return MenuItem.Type.none;

            return options[selected_index].type;
        }

        /// <summary>
        /// Base menus have no touch regions. CydebexMenu overrides this with hit-testing.
        /// </summary>
        public virtual MenuItem.Type GetTouchedType()
        {
            return MenuItem.Type.none;
        }

        public virtual void Update(GameTime gameTime)
        {
            if (Controls.down_once())
            {
                MoveDown();
            }
            else if (Controls.up_once())
            {
                MoveUp();
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        { }
    }
}
