/*
 * Adds a drawn, touchable layout and an animated cursor to Menu: items are right-aligned against a
 * fixed anchor and stacked downward, and hidden items take no row. Update lets Menu move
 * selected_index first. It then compares the index with the one seen last frame and moves the
 * MenuSelector one step in the same direction. GetTouchedType rebuilds the same row layout as
 * Draw, so that touch rectangles line up with the drawn text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace TokyoHosto
{
    public abstract class CydebexMenu : Menu
    {
        private MenuSelector selector;
        private int previous_index;

        public CydebexMenu()
        {
            // The array fixes the capacity at ten items, because Menu.Add writes into it without
            // growing it.
            options = new MenuItem[10];
            selector = new MenuSelector();
            previous_index = selected_index;
        }

        public override void Initialise()
        {
            base.Initialise();
            selector.Initialise();
            previous_index = selected_index;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            selector.Update(gameTime);


            if (selected_index > previous_index)
            {
                selector.MoveDown();
            }
            else if (selected_index < previous_index)
            {
                selector.MoveUp();
            }
            previous_index = selected_index;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Vector2 menu_position = new Vector2(840.0f, 90.0f).Resize();

            Vector2 text_position = menu_position;

            selector.Draw(spriteBatch);
            for (int i = 0; i < options_count; i++)
            {
                // Subtracting the item's width right-aligns it, so a 200-pixel-wide label ends
                // exactly at the anchor's X.
                text_position.X = menu_position.X - options[i].MeasureText.X;

                if (options[i].visible)
                {
                    bool isSelected = selected_index == i;
                    options[i].Draw(spriteBatch, isSelected, text_position);
                    // Only visible items advance the row, so a hidden Continue lets the next item
                    // take its place.
                    text_position.Y += options[i].MeasureText.Y + 10;
                }
            }

        }

        public override MenuItem.Type GetTouchedType()
        {
            Rectangle menu_rect = new Rectangle(840, 90, 0, 0).Resize(false);

            Rectangle text = menu_rect;
            
            for (int i = 0; i < options_count; i++)
            {
                if (options[i].visible)
                {
                    text.X = (int)(menu_rect.X - options[i].MeasureText.X);
                    text.Width = (int)options[i].MeasureText.X;
                    text.Height = (int)options[i].MeasureText.Y;
                    
                    if (Controls.touched_once(text))
                    {
                        return options[i].type;
                    }

                    // This must advance by the same text height plus 10 as Draw does, or the touch
                    // rows drift away from the drawn rows.
                    text.Y += (int)options[i].MeasureText.Y + 10;
                }
            }
            return MenuItem.Type.none;
        }
    }
}
