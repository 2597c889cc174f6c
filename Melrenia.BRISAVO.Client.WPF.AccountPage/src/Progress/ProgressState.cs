/*
 * Holds a progress position and its text label in two private fields, read and written only
 * through paired get and set methods.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Progress
{
    class ProgressState
    {
        private int position;

        private string label;

        public int GetPosition()
        {
            return position;
        }

        /// <summary>
        /// Stores any int as given, including negative values, since no range is checked.
        /// </summary>
        public void SetPosition(int newPosition)
        {
            position = newPosition;
        }

        public string GetLabel()
        {
            return label;
        }

        public void SetLabel(string newLabel)
        {
            label = newLabel;
        }

        /// <summary>
        /// Leaves position at zero and label null until the setters are called.
        /// </summary>
        public ProgressState()
        {
        }
    }
}
