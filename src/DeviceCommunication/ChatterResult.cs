/*
 * Mutable record of a communication task's outcome: successful item count, task size, result type,
 * byte-array payloads and direction, each behind a get/set property with no checks.
 */
using System;
using System.Collections.Generic;

namespace Dorderex.InstrumentLink.DeviceCommunication
{
	public class ChatterResult
	{
		private int taskItemsSuccessfull;

		private int taskSize;

		private CommunicationResultType type;

		/// <summary>
		/// Stays null until assigned, and Data returns this same list, so callers' edits change
		/// this result.
		/// </summary>
		private List<byte[]> data;

		private CommunicationTaskItemDirection direction;

		public int TaskItemsSuccessfull
		{
			get
			{
				return taskItemsSuccessfull;
			}
			set
			{
				taskItemsSuccessfull = value;
			}
		}

		public int TaskSize
		{
			get
			{
				return taskSize;
			}
			set
			{
				taskSize = value;
			}
		}

		public CommunicationResultType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		public List<byte[]> Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		public CommunicationTaskItemDirection Direction
		{
			get
			{
				return direction;
			}
			set
			{
				direction = value;
			}
		}
	}
}
