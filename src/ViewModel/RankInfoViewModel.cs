/*
 * Wraps one play record for a ranked list view, passing most properties straight through to the
 * record and raising change notices for bound controls. Speed drives a two-column bar: SpeedRate
 * scales it against 15000, and the two star lengths split 100 parts between the filled column and
 * the remainder. Selection and row parity choose the colors, and CompareTo orders rows by speed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using WristBall.Model;
using Xamarin.Forms;

namespace WristBall.ViewModel
{
    public class RankInfoViewModel : IComparable, INotifyPropertyChanged
    {
        private bool _selected;
        private string _rankImage;

        private PlayRecord _record;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Num and Duration write to the record without raising PropertyChanged, so bound views
        /// don't see those changes.
        /// </summary>
        public int Num
        {
            get { return _record.Num; }
            set { _record.Num = value; }
        }

        public string Name
        {
            get { return _record.Name;}
            set
            {
                _record.Name = value;
                OnPropertyChanged();
            }
        }

        public short Speed
        {
            get { return _record.MaxSpeed;}
            set
            {
                _record.MaxSpeed = value;
                // The bar lengths derive from Speed, so their names are raised too; otherwise
                // bound columns would keep the old split.
                OnPropertyChanged();
                OnPropertyChanged("SpeedRateLength");
                OnPropertyChanged("RestRateLength");
            }
        }

        public short Duration
        {
            get { return _record.Duration; }
            set { _record.Duration = value; }
        }

        private int SpeedPercent
        {
            // Clamps to at least 1 so the filled column never collapses: Speed 0 gives 1 and a
            // 99-star remainder, while Speed 3000 gives 20 and 80.
            get { return Math.Max((int) (SpeedRate*100), 1); }
        }

        public float SpeedRate
        {
            // The 15000 ceiling caps the rate at 1, so any speed of 15000 or more fills the whole
            // bar and leaves a zero-star remainder.
            get { return (float)Math.Min(Speed/15000d, 1);}
        }

        public float RestRate
        {
            get { return Math.Max(1 - SpeedRate, 0);}
        }
        
        public GridLength SpeedRateLength
        {
            get { return new GridLength(SpeedPercent, GridUnitType.Star);}
        }

        public GridLength RestRateLength
        {
            get
            {
                 // Together with SpeedPercent this always sums to 100 stars, so the two columns
                 // split the row width by percentage.
                 return new GridLength((100 - SpeedPercent), GridUnitType.Star);
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                // RowColor and TextColor both read Selected, so they are raised again to repaint
                // the row.
                OnPropertyChanged("RowColor");
                OnPropertyChanged("TextColor");
            }
        }

        public int Rank
        {
            get { return _record.Rank;}
            set
            {
                _record.Rank = value;
                OnPropertyChanged();
            }
        }

        public string RankImage
        {
            get
            {
                return _rankImage;
            }
            private set
            {
                _rankImage= value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Selection wins over parity; otherwise odd and even Num values alternate between the two
        /// row shades.
        /// </summary>
        public Color RowColor
        {
            get
            {
                // dark gray
                if (Selected) return Color.FromUint(0xFFB5B4B5);

                // light gray
                if (Num % 2 != 0) return Color.FromUint(0xFFDCDCDD);

                // #d2d2d2
                return Color.FromUint(0xFFD2D2D2);
            }
        }

        public Color TextColor
        {
            get
            {
                // dark gray
                if (!Selected) return Color.FromUint(0xFF7E828F);

                // white
                return Color.White;
            }
        }

        public RankInfoViewModel(PlayRecord record)
        {
            _record = record;

            RefreshImage();
        }

        /// <summary>
        /// Only a count of 2 or more assigns an image; with the default 1, as in the constructor,
        /// RankImage stays null. Ranks 1 to 3 get their badge, and any other rank gets an empty
        /// name.
        /// </summary>
        public void RefreshImage(int count = 1)
        {
            if (count < 2) return;

            switch (Rank)
            {
                case 1:
                    RankImage = "rank_1.png";
                    break;
                case 2:
                    RankImage = "rank_2.png";
                    break;
                case 3:
                    RankImage = "rank_3.png";
                    break;
                default:
                    RankImage = "";
                    break;
            }
        }

        // Returns value indicating whether the current instance  
        //  precedes, follows, or occurs in the same position in the sort  
        //  order as the object parameter.  
        public int CompareTo(Object obj)
        {
            // Sorts by Speed in ascending order; any object that is not a view model compares as
            // equal and returns 0.
            if (obj is RankInfoViewModel) 
                return Speed.CompareTo(((RankInfoViewModel)obj).Speed);  
            
            return 0;  
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        public override string ToString()
        {
            return $"RankInfoViewModel<num: {Num}, rank: {Rank}, speed: {Speed}>";
        }
    }
}
