namespace belbebex.core.ai.api
{
    using System;

    /// <summary>
    /// Integer rectangle whose width and height are kept non-negative by the constructor and
    /// setters.
    /// </summary>
    [Serializable]
    public struct DetectRect
    {
        #region Constructor

        /// <summary>
        ///     Constructor which accepts the X, Y, Width and Height as parameters.
        /// </summary>
        /// <param name="x">Specifies the X position of the Rect.</param>
        /// <param name="y">Specifies the Y position of the Rect.</param>
        /// <param name="width">Specifies the width of the Rect.</param>
        /// <param name="height">Specifies the height of the Rect.</param>
        public DetectRect(int x, int y, int width, int height)
        {
            if (width < 0 || height < 0)
            {
                throw new ArgumentException("Width and height cannot be negative");
            }
            this._x = x;
            this._y = y;
            this._width = width;
            this._height = height;
        }

        #endregion Constructor

        #region Properties

        public bool IsEmpty
        {
            get
            {
                // With non-negative sizes this holds only when both width and height are 0; a 0x5
                // rectangle is not empty.
                return this._width <= 0 && !(this._height > 0);
            }
        }


        public int X
        {
            get
            {
                return this._x;
            }
            set
            {
                this._x = value;
            }
        }

        public int Y
        {
            get
            {
                return this._y;
            }
            set
            {
                this._y = value;
            }
        }

        public int Width
        {
            get
            {
                return this._width;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException("Width cannot be negative");
                }
                this._width = value;
            }
        }

        public int Height
        {
            get
            {
                return this._height;
            }
            set
            {
                // The int is widened to double for the comparison; this behaves the same as value
                // < 0.
                if (!(value >= 0d))
                {
                    throw new ArgumentException("Height cannot be negative");
                }
                this._height = value;
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        ///     Check if the object specified is equal to this rectangle.
        /// </summary>
        /// <param name="o">Object which has to be compared with this rectangle.</param>
        public override bool Equals(object o)
        {
            if (!(o is DetectRect))
                return false;
            var rect = (DetectRect)o;
            // Routes through the static Equals, so all empty rectangles compare equal regardless
            // of X and Y.
            return Equals(this, rect);
        }

        /// <summary>
        ///     Checks if the Rectangle specified is identical with this rectangle.
        /// </summary>
        /// <param name="value">Rect which has to be compared with this rectangle.</param>
        public bool Equals(DetectRect value)
        {
            return Equals(this, value);
        }

        /// <summary>
        ///     Returns the hashcode for this rectangle.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash code is calculated as the C-^ of the TL corner's x and y
            // and the width and height. This is just one way of doing it, and not
            // necessarily better than others.

            // If the rect is empty, force hash to zero
            if (IsEmpty)
                return 0;
            else
                return (X.GetHashCode() ^ Y.GetHashCode() ^ Width.GetHashCode() ^ Height.GetHashCode());
        }

        /// <summary>
        ///     Checks if this point is inside the region contained within the rectangle.
        /// </summary>
        /// <param name="x">x-coordinate of the point.</param>
        /// <param name="y">y-coordinate of the point.</param>
        public bool Contains(int x, int y)
        {
            return !IsEmpty && ContainsInternal(x, y);
        }

        /// <summary>
        ///     Checks if the specified rect is contained in this rectangle.
        /// </summary>
        /// <param name="detectRect">Input rect.</param>
        public bool Contains(DetectRect detectRect)
        {
            // Edges are inclusive: (0,0,10,10) contains (5,5,5,5) because 0+10 >= 5+5.
            return !IsEmpty && !detectRect.IsEmpty &&
                        (_x <= detectRect._x) && (_y <= detectRect._y) &&
                        (_x + _width >= detectRect._x + detectRect._width) &&
                        (_y + _height >= detectRect._y + detectRect._height);
        }

        private bool ContainsInternal(int x, int y)
        {
            // Both far edges are inclusive: for (0,0,10,10), the point (10,10) is inside.
            return x >= _x && x - _width <= _x &&
                    y >= _y && y - _height <= _y;
        }

        #endregion Public Methods


        #region Private Methods

        private static DetectRect CreateEmptyDetectRect()
        {
            DetectRect detectRect = new DetectRect();
            detectRect._x = 0;
            detectRect._y = 0;
            detectRect._width = 0;
            detectRect._height = 0;
            return detectRect;
        }

        #endregion Private Methods
        #region Public Properties

        public static DetectRect Empty
        {
            get
            {
                return _empty;
            }
        }

        #endregion Public Properties

        #region Public Operators

        /// <summary>
        /// Unlike Equals, this compares coordinates even when empty, so (1,1,0,0) == (0,0,0,0) is
        /// false while Equals returns true.
        /// </summary>
        public static bool operator ==(DetectRect rect1, DetectRect rect2)
        {
            return rect1.X == rect2.X
                       && rect1.Y == rect2.Y
                       && rect1.Width == rect2.Width
                       && rect1.Height == rect2.Height;
        }

        public static bool operator !=(DetectRect rect1, DetectRect rect2)
        {
            return !(rect1 == rect2);
        }

        /// <summary>
        ///     Checks if one rectangle is identical to another.
        /// </summary>
        /// <param name="rect1">Rectangle to compare</param>
        /// <param name="rect2">Rectangle to compare</param>
        public static bool Equals(DetectRect rect1, DetectRect rect2)
        {
            if (rect1.IsEmpty)
            {
                return rect2.IsEmpty;
            }
            else
            {
               return rect1.X.Equals(rect2.X) &&
                    rect1.Y.Equals(rect2.Y) &&
                    rect1.Width.Equals(rect2.Width) &&
                    rect1.Height.Equals(rect2.Height);
            }
        }
        #endregion Public Operators

        #region Private Fields

        private int _x;
        private int _y;
        private int _width;
        private int _height;

        /// <summary>
        /// Same as default(DetectRect); all fields are zero.
        /// </summary>
        private static readonly DetectRect _empty = CreateEmptyDetectRect();

        #endregion Private Fields
    }
}
