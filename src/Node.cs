/*
 * Abstract base for conversation tree nodes: each holds the text shown when it is offered from its
 * parent, a list of child nodes, and an active flag that starts true.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

namespace TokyoHosto
{
    public abstract class Node
    {
        public enum Type
        {
            Conversation,
            Success,
            Failure
        }
        public List<Node> children;
        public string leading_to_text;
        public bool IsActive = true;
        public Node(string leading_to_text)
        {
            // Stored after passing through the Clean extension, so later comparisons see the
            // cleaned form.
            this.leading_to_text = leading_to_text.Clean();
            children = new List<Node>(5);
            
        }

        public virtual void AddChild(Node n)
        {
            this.children.Add(n);
            
        }

        public virtual Color text_colour
        {
            get
            {
                return Color.White;
            }
        }


    }

}
