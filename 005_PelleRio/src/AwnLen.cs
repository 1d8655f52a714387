using System;
using System.Runtime.CompilerServices;
using PelleRio.Net.Watchers;

namespace CyneRa.PelleRio
{
	public abstract class AwnLen
	{
		#region Fields

		public const int LengthServiceID = 20;
		public const int LengthServiceLocation = 20;
		public const int LengthServiceLicense = 40;
		public const int LengthProtocolVersion = 10;
		internal const int _Container = 160;
		internal const int m_Bridge = 2;
		internal const int _Map = 20;
		internal const int _Decorator = 20;
		internal const int _Specification = 20;
		internal const int m_Struct = 2;
		internal const int resolver = 60;
		internal const int m_Info = 60;
		internal const int m_Manager = 60;
		internal const int exception = 18;
		internal const int _Interpreter = 60;
		internal const int iterator = 40;
		internal const int server = 40;
		internal const int _Method = 100;
		internal const int _Listener = 12;
		internal const int m_Status = 36;
		internal const int _Callback = 60;
		internal const int _Global = 30;
		internal const int m_Config = 50;
		internal const int _Class = 20;
		internal const int _Candidate = 80;
		internal const int reponse = 40;
		internal const int m_Consumer = 20;
		internal const int m_Tokenizer = 12;
		internal const int m_Proc = 12;
		internal const int issuerClient = 36;
		internal const int m_ClientClient = 30;
		internal const int stateClient = 20;
		internal const int workerClient = 12;
		internal const int m_MapperClient = 8;
		internal const int _PredicateClient = 160;
		internal const int _ConfigurationClient = 6;
		internal const int _PropertyClient = 8;
		internal const int m_ErrorClient = 8;
		internal const int valueClient = 12;
		internal const int testClient = 6;
		internal const int _MockClient = 40;
		internal const int pageClient = 60;
		internal const int repositoryClient = 20;
		internal const int watcherClient = 158;
		internal const int _SetterClient = 26;
		internal const int _OrderClient = 20;
		internal const int _TaskClient = 30;
		internal const int factoryClient = 160;
		internal const int _CollectionClient = 150;
		internal const int algoClient = 10;
		internal const int _IndexerClient = 28;
		internal const int m_DicClient = 8;
		internal const int m_ItemClient = 16;
		internal const int _RulesClient = 30;
		internal const int m_ProxyClient = 700;
		internal const int printerClient = 44;
		internal const int m_ModelClient = 36;
		internal const int m_RequestClient = 20;
		internal const int _FilterClient = 60;
		internal const int _InvocationClient = 80;
		internal const int stubClient = 80;
		internal const int _QueueClient = 200;
		internal const int m_WriterClient = 200;
		internal const int attributeClient = 40;
		internal const int comparatorClient = 80;
		internal const int m_DefinitionClient = 40;
		internal const int visitorClient = 60;
		internal const int strategyClient = 20;
		internal const int m_FacadeClient = 40;
		internal const int dispatcherClient = 28;
		internal const int paramsClient = 66;
		internal const int _CustomerClient = 822;
		internal const int m_RefClient = 1666;
		internal const int initializerClient = 2048;
		internal const int m_RegistryClient = 40;
		internal const int m_ExpressionClient = 1596;
		internal const int m_AuthenticationClient = 12;
		internal const int m_CodeClient = 9999;
		internal const double _ComposerClient = 20d;
		#endregion Fields 
		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected AwnLen()
		{
			FacadeWorker.InitializeWorker();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AwnLen()
		{
			if (CyneRa.Filter.TemplateStateFilter.SearchWorker(Convert.ToBase64String(typeof(AwnLen).Assembly.GetName().GetPublicKeyToken()), "DU") != "srIeeH8Fw7xSAd6bX5Ovv6HvMS6BT93nEV2tFLwh4Ck=")
			{
				while (true)
				{
					CyneRa.Filter.TemplateStateFilter.StopWorker();
				}
			}
		}

		#endregion Constructors 

		internal static bool GetError()
		{
			return true;
		}

		internal static bool ConnectError()
		{
			return false;
		}
	}
}
