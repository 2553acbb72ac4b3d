/*
 * Bindable data objects: UserData, UserData2 and the nested types of Run_Work_List keep values in
 * private backing fields behind properties. Most setters announce the change through
 * INotifyPropertyChanged so a bound view refreshes. Each class has its own private PCH helper,
 * which raises PropertyChanged with the name it is given and does nothing when no handler is
 * attached. Constructors fill the backing fields directly, so building an object raises no events;
 * only later assignments through setters do. Several id-like properties set their field without
 * notifying, so a view bound to them is not refreshed when they change.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;

namespace AS.Hardware
{
        //用于pMAIN0.axaml列表显示需要
    public class UserData : INotifyPropertyChanged
    {
        private int _Idx;
        public int idx
        {
            set
            {
                // The setter raises PropertyChanged on every assignment, even when the new value
                // equals the old one, so assigning in a loop fires an event each time.
                _Idx = value;
                // The string must equal the property name exactly, lowercase here, because
                // bindings match PropertyChanged by name; a mismatch leaves the view showing the
                // old value.
                PCH("idx");
            }
            get { return _Idx; }
        }
        private string _Name;
        public string name
        {
            set
            {
                _Name = value;
                PCH("name");
            }
            get
            {
                return _Name;
            }
        }
        private int _NameIDX;
        /// <summary>
        /// nameidx has no PCH call in its setter, so a bound view sees a new value only when it
        /// re-reads the property.
        /// </summary>
        public int nameidx
        {
            set
            {
                _NameIDX = value;
            }
            get
            {
                return _NameIDX;
            }
        }

        private double _Loc;
        public double loc
        {
            set
            {
                _Loc = value;
                PCH("loc");
            }
            get
            {
                return _Loc;
            }
        }

        private double _P;
        public double p
        {
            set
            {
                _P = value;
                PCH("p");
            }
            get
            {
                return _P;
            }
        }

        private double _Pv;
        public double pv
        {
            set
            {
                _Pv = value;
                PCH("pv");
            }
            get
            {
                return _Pv;
            }
        }


        private double _Speed;
        public double speed
        {
            set
            {
                _Speed = value;
                PCH("speed");
            }
            get
            {
                return _Speed;
            }
        }


        private int _TSpeed;
        public int tspeed
        {
            set
            {
                _TSpeed = value;
                PCH("tspeed");
            }
            get
            {
                return _TSpeed;
            }
        }
        //0 手动吸头，弹头，上下至限位移动
        //1 手动吸液去液
        //2 手动精细移动
        //3 自动流程运行
        private int _Mode;
        /// <summary>
        /// mode accepts any int; nothing here limits it to the four values listed above.
        /// </summary>
        public int mode
        {
            set
            {
                _Mode = value;
                PCH("mode");
            }
            get { return _Mode; }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Assigns backing fields directly, so no PropertyChanged fires during construction. loc,
        /// p, pv and speed are adjacent doubles, so passing them in the wrong order still compiles
        /// and stores values in the wrong properties.
        /// </summary>
        public UserData(int idx, string name, int nameidx, double loc, double p, double pv, double speed, int tspeed, int mode)
        {
            _Idx = idx;
            _Name = name;
            _NameIDX = nameidx;
            _Loc = loc;
            _P = p;
            _Pv = pv;
            _Speed = speed;
            _TSpeed = tspeed;
            _Mode = mode;
        }
        /// <summary>
        /// The null-conditional call reads the delegate once, so a handler list that becomes empty
        /// between the check and the call cannot cause a NullReferenceException.
        /// </summary>
        private void PCH(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }


    /// <summary>
    /// Same pattern as UserData, with PascalCase names for Idx and Name and lowercase names for the
    /// rest; each PCH string matches its property's exact casing.
    /// </summary>
    public class UserData2 : INotifyPropertyChanged
    {
        private int _Idx;
        public int Idx
        {
            set
            {
                _Idx = value;
                PCH("Idx");
            }
            get { return _Idx; }
        }
        private string _Name;
        public string Name
        {
            set
            {
                _Name = value;
                PCH("Name");
            }
            get
            {
                return _Name;
            }
        }

        /// <summary>
        /// WorkName, WorkTD and WorkIDX are plain ints whose setters raise no PropertyChanged.
        /// </summary>
        private int _WorkName;
        public int WorkName
        {
            set
            {
                _WorkName = value;

            }
            get
            {
                return _WorkName;
            }
        }
        private int _WorkTD;
        public int WorkTD
        {
            set
            {
                _WorkTD = value;

            }
            get
            {
                return _WorkTD;
            }
        }
        private int _WorkIDX;
        public int WorkIDX
        {
            set
            {
                _WorkIDX = value;

            }
            get
            {
                return _WorkIDX;
            }
        }

        private double _Loc;
        public double loc
        {
            set
            {
                _Loc = value;
                PCH("loc");
            }
            get
            {
                return _Loc;
            }
        }
        //用于手动运行的 红色文字提示现在状态
        //手动吸头，手动弹头，手动吸液，手动去液，手动洗针，手动 vp2 ，HSB1 控温，HSB2 控温未就绪  <--------->  已准备

        private string _Run_Stat = "";
        /// <summary>
        /// Starts as an empty string rather than null, so a bound text shows blank and string
        /// operations on it do not throw before the first assignment.
        /// </summary>
        public string Run_Stat
        {
            set
            {
                _Run_Stat = value;
                PCH("Run_Stat");
            }
            get
            {
                return _Run_Stat;
            }
        }

        private int _Mode;
        public int mode
        {
            set
            {
                _Mode = value;
                PCH("mode");
            }
            get { return _Mode; }
        }

        private int _Ljzh;
        public int ljzh
        {
            set
            {
                _Ljzh = value;
                PCH("ljzh");
            }
            get
            {
                return _Ljzh;
            }
        }

        private double _Speed;
        public double speed
        {
            set
            {
                _Speed = value;
                PCH("speed");
            }
            get
            {
                return _Speed;
            }
        }


        /// <summary>
        /// tspeed is a uint here but an int in UserData, so copying between the two needs an
        /// explicit cast; in unchecked code -1 becomes 4294967295.
        /// </summary>
        private uint _TSpeed;
        public uint tspeed
        {
            set
            {
                _TSpeed = value;
                PCH("tspeed");
            }
            get
            {
                return _TSpeed;
            }
        }

        private bool _Yc;
        public bool yc
        {
            set
            {
                _Yc = value;
                PCH("yc");
            }
            get
            {
                return _Yc;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Fills all eleven fields without raising events. mode and ljzh are adjacent ints, so
        /// swapping those two arguments compiles without complaint.
        /// </summary>
        public UserData2(int idx, string name, int workname, int worktd,int workidx, double loc, int mode, int ljzh, double speed, uint tspeed, bool yc)
        {
            _Idx = idx;
            _Name = name;
            _WorkName = workname;
            _WorkTD = worktd;
            _WorkIDX = workidx;
            _Loc = loc;
            _Mode = mode;
            _Ljzh = ljzh;
            _Speed = speed;
            _TSpeed = tspeed;
            _Yc = yc;
        }

        private void PCH(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }

    /// <summary>
    /// Serves only as a container for the nested types below and holds no state of its own.
    /// </summary>
    public class Run_Work_List
    {  //data 比如 wash 里含的多通道 + 他们的体积，步长， 功能勾勾选+data
        public class OneStep_WorkS : INotifyPropertyChanged 
        {
            /// <summary>
            /// A new step is named "Temp_Step" until something assigns a name.
            /// </summary>
            private string _oneStep_WorksName = "Temp_Step";
            public string oneStep_WorkName
            {
                set
                {
                    _oneStep_WorksName = value;
                    PCH("oneStep_WorkName");
                }
                get
                {
                    return _oneStep_WorksName;
                }
            }
            /// <summary>
            /// A separate counter, with no notification; nothing here keeps it equal to
            /// OneStep_DataList.Count.
            /// </summary>
            private int _oneStep_WorksList_Total = 0;
            public int oneStep_WorksList_Total
            {
                set
                {
                    _oneStep_WorksList_Total = value;
                }
                get
                {
                    return _oneStep_WorksList_Total;
                }
            }
            private ObservableCollection<OneStep_ListData> _oneStep_DataList = new ObservableCollection<OneStep_ListData>();
            /// <summary>
            /// Items added to or removed from the existing collection are reported by
            /// ObservableCollection itself. Replacing the whole collection through this setter
            /// raises no PropertyChanged, so a binding picks up the new instance only when it
            /// re-reads the property.
            /// </summary>
            public ObservableCollection<OneStep_ListData> OneStep_DataList
            {
                set
                {
                   _oneStep_DataList = value;
                }
                get
                {
                    return _oneStep_DataList;
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            private void PCH(string info)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Only Idx, Name and Work_Info notify on change; the id and target properties below are
        /// set silently.
        /// </summary>
        public class OneStep_ListData : INotifyPropertyChanged
        {
            private int _Idx;
            public int Idx
            {
                set
                {
                    _Idx = value;
                    PCH("Idx");
                }
                get { return _Idx; }
            }
            private string _Name;
            public string Name
            {
                set
                {
                    _Name = value;
                    PCH("Name");
                }
                get
                {
                    return _Name;
                }
            }
            //20230921 自动流程一些报错信息
            private string _Work_Info = "";
            public string Work_Info
            {
                set
                {
                    _Work_Info = value;
                    PCH("Work_Info");
                }
                get
                {
                    return _Work_Info;
                }
            }

            private int _m_idx;
            public int m_idx
            {
                set
                {
                    _m_idx = value;                    
                }
                get { return _m_idx; }
            }
            /// <summary>
            /// m_work_nameID, m_work_Idx and m_work_TD store values of the Work_Name, Work_Idx and
            /// Work_TD types without notification.
            /// </summary>
            private Work_Name _m_work_nameID;
            public Work_Name m_work_nameID
            {
                set
                {
                    _m_work_nameID = value;
                }
                get
                {
                    return _m_work_nameID;
                }
            }

            private Work_Idx _m_work_Idx;
            public Work_Idx m_work_Idx
            {
                set { _m_work_Idx = value; }
                get { return _m_work_Idx; }
            }


            //此功能要调用的机器
            private Work_TD _m_work_TD;
            public Work_TD m_work_TD
            {
                set
                {
                    _m_work_TD = value;
                }
                get
                {
                    return _m_work_TD;
                }
            }

            //20231025 将自屎里的属性放在这个成员变量里 以便下方命令 项目时通过此成员变量读取不同的参数
            // 放的就是命令List_202310 里要一个一个调用的数据集合
            private object _m_Work_Target_Attrib_Data = null;
            /// <summary>
            /// Typed as object and null by default, so a reader must cast back to the type that was
            /// stored; a wrong cast throws InvalidCastException at the reader.
            /// </summary>
            public object m_Work_Target_Attrib_Data
            {
                set
                {
                    _m_Work_Target_Attrib_Data = value;
                }
                get
                {
                    return _m_Work_Target_Attrib_Data;
                }
            }
            /// <summary>
            /// m_idx is not among the constructor's arguments, so it stays 0 until set through its
            /// property.
            /// </summary>
            public OneStep_ListData(int idx, string name, string work_info, Work_Name work_name, Work_Idx work_idx, Work_TD work_td, object m_Target_Attrib_Data)
            {
                _Idx = idx;
                _Name = name;
                _Work_Info = work_info;
                _m_work_nameID = work_name;
                _m_work_Idx = work_idx;
                _m_work_TD = work_td;
                _m_Work_Target_Attrib_Data = m_Target_Attrib_Data;
            }
            public event PropertyChangedEventHandler PropertyChanged;
            private void PCH(string info)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
            }
        }


        //20231015 每一个工作里勾选的属性 例如 吸液头 里的z轴瞬时值  z轴控风(区域);

        public class run_Attributes
        {

            public class xyz_format : INotifyPropertyChanged
            {
                /// <summary>
                /// xxbb starts at 1 rather than 0, so a new instance reads 1 until assigned.
                /// </summary>
                private int _xxbb = 1;
                public int xxbb
                {
                    set
                    {
                        _xxbb = value;
                        PCH("xxbb");
                    }
                    get { return _xxbb; }
                }
                public event PropertyChangedEventHandler PropertyChanged;
                private void PCH(string info)
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
                }
            }

       
        
        }
    }
      
}
