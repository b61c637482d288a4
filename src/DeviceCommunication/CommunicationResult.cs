using System;

namespace Dorderex.InstrumentLink.DeviceCommunication
{
    /// <summary>
    /// Plain holder filled in by the caller; nothing here checks that TaskItemsSuccessfull stays
    /// within 0..TaskSize or that Data matches either count.
    /// </summary>
    public class CommunicationResult
    {
        private int _taskItemsSuccessfull;
        private int _taskSize;
        /// <summary>
        /// Until set, Type and Direction hold their enums' zero value.
        /// </summary>
        private CommunicationResultType _type;
        private DeviceValueDataItem[] _data;
        private CommunicationTaskItemDirection _direction;

        /// <summary>
        /// Gets or sets the task items successfull.
        /// </summary>
        /// <value>
        /// The task items successfull.
        /// </value>
        public int TaskItemsSuccessfull
        {
            get { return _taskItemsSuccessfull; }
            set { _taskItemsSuccessfull = value; }
        }

        /// <summary>
        /// Gets or sets the size of the task.
        /// </summary>
        /// <value>
        /// The size of the task.
        /// </value>
        public int TaskSize
        {
            get { return _taskSize; }
            set { _taskSize = value; }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public CommunicationResultType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public DeviceValueDataItem[] Data
        {
            // The array is stored and handed out as is, so changing its elements changes this
            // result; it is null until set.
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>
        /// The direction.
        /// </value>
        public CommunicationTaskItemDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }
    } 
}
