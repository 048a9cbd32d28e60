// Stand-in: namespaces of the GeneXus runtime that the generated using lines name but whose types
// this project does not call. An empty namespace does not cross an assembly, so the main project
// compiles this file itself.
namespace GeneXus.Cache { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Encryption { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Http.Server { }
namespace GeneXus.Http.Session { }
namespace GeneXus.Management { }
namespace GeneXus.Metadata { }
namespace GeneXus.Mail { }
namespace GeneXus.Navigation { }
namespace GeneXus.Reorg { }
namespace GeneXus.Security { }
namespace GeneXus.Services { }
namespace GeneXus.XML { }
namespace GeneXus.Core.genexus.managementapi { }
