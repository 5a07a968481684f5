/*
 * Shows a rating as a row of CheckBox elements, one per unit of Amount, rebuilt whenever Grade,
 * MaxGrade or Amount changes. UpdateContainer splits MaxGrade into Amount equal steps and reloads
 * the grade still to be shown. It then raises PropertyChanged for GradeValue, whose getter hands
 * out that grade one step per read.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace belbebex.pos.cds.controls
{
	/// <summary>
	/// RatingControl.xaml 的交互逻辑
	/// </summary>
	public partial class RatingControl : Border, INotifyPropertyChanged
	{
		public static readonly DependencyProperty GradeProperty;
		public static readonly DependencyProperty MaxGradeProperty;
		public static readonly DependencyProperty AmountProperty;

		[SuppressMessage("ReSharper", "ObjectCreationAsStatement")]
		public RatingControl()
		{
			this.InitializeComponent();
			this.DataContext = this;
		}

		static RatingControl()
		{
			GradeProperty = DependencyProperty.Register("Grade", typeof (double), typeof (RatingControl),
				new PropertyMetadata(0.0, PropertyChangedCallBack));

			MaxGradeProperty = DependencyProperty.Register("MaxGrade", typeof (double), typeof (RatingControl),
				new PropertyMetadata(5.0, PropertyChangedCallBack));
			AmountProperty = DependencyProperty.Register("Amount", typeof (int), typeof (RatingControl),
				new PropertyMetadata(5, PropertyChangedCallBack));
		}

		/// <summary>
		/// Dependency property callbacks run only on a change, so the container stays empty until
		/// one of the three properties is set to a value other than its default.
		/// </summary>
		private static void PropertyChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var ratingControl = d as RatingControl;
			ratingControl?.UpdateContainer();
		}

		public double Grade
		{
			get { return (double) GetValue(GradeProperty); }
			set { SetCurrentValue(GradeProperty, value); }
		}

		public double MaxGrade
		{
			get { return (double) GetValue(MaxGradeProperty); }
			set { SetCurrentValue(MaxGradeProperty, value); }
		}

		public int Amount
		{
			get { return (int) GetValue(AmountProperty); }
			set { SetCurrentValue(AmountProperty, value); }
		}

		/// <summary>
		/// Working state for GradeValue: the grade still to hand out and the size of one step, both
		/// reset by UpdateContainer.
		/// </summary>
		private double _grade = 5.0;
		private double _baseNumber = 1.0;

        /// <summary>
        /// Each read uses up state. It returns 1 for a full step, the fraction left for a partial
        /// step, and then 0. Example: Grade 3.5, MaxGrade 5 and Amount 5 give a step of 1 and reads
        /// of 1, 1, 1, 0.5 and 0, so the values depend on how many times, and in what order,
        /// GradeValue is read.
        /// </summary>
        public double GradeValue
        {
            get
            {
                double value = 0.0;

                if (this._grade > 0.0)
                {
                    if (this._grade < this._baseNumber)
                    {
                        value = this._grade / this._baseNumber;
                        this._grade = 0.0;
                    }
                    else
                    {
                        this._grade -= this._baseNumber;
                        value = 1.0;
                    }
                }

                return value;
            }
        }

		private void UpdateContainer()
		{
			this.PART_Container.Children.Clear();
			for (int index = 0; index < this.Amount; ++index)
			{
				this.PART_Container.Children.Add(new CheckBox());
			}
			_baseNumber = MaxGrade / Amount;
			_grade = Grade;

			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("GradeValue"));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
