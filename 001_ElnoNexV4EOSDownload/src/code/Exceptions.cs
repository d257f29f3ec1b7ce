using System;

namespace App.Events.Core{

	public class CameraException:Exception {
		public uint Error;
		public CameraException(string message,uint error):base(message)	{Error=error;}
	}
}

namespace App.Events.Shutdown{

	public class SdkFailure:Exception {
		public uint Error;
		public SdkFailure(string message,uint error):base(message)	{Error=error;}
	}
}

namespace CameraSdk{

	public class ReleaseCountException:Exception {
		public ReleaseCountException(string operation):base(String.Format("Negative release count in {0}",operation)){}
	}
}
