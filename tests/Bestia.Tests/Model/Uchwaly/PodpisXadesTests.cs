/*
 * Signs one data entry of an in-memory package with a self-signed certificate embedded as base64
 * PFX, then verifies the package's signatures. It stores the resulting signature as a PodpisXades
 * under a fresh plan ID and reads it back by its ID. The stored record keeps the plan, the
 * certificate's short subject name and serial number, and the signature bytes. The package check
 * reports the signature as valid, yet the stored record comes back marked not correct, with the
 * status text Niepoprawny.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using global::Model.Administracja;
using Microsoft.Xades;
using Xunit;

namespace Bestia.Tests.Model.Uchwaly
{
	/// <summary>
	/// A XAdES signature of a planning document (ad_PodpisXades) as AddSignature stores it, read back by its ID.
	/// </summary>
	[Collection("Database")]
	public class PodpisXadesTests
	{
		/// <summary>A self-signed test certificate (CN=Jan Skarbnik, RSA 1024, password "test"), outside every trusted store.</summary>
		private const string Pfx = "MIIGCQIBAzCCBc8GCSqGSIb3DQEHAaCCBcAEggW8MIIFuDCCArcGCSqGSIb3DQEHBqCCAqgwggKkAgEAMIICnQYJKoZIhvcNAQcBMBwGCiqGSI"
			+ "b3DQEMAQMwDgQIhxh6Spsq2lkCAggAgIICcDibdZNPVOeQj2+N7dKlpwewmR4rUPR6r6BpIXCk6kMLspqmJiw0yRCNtoO6bxZ4ktMq41TyyMSQ"
			+ "n1OnqeqGkJSCvfQOBX3s0SBD1DSnDKHwnpf8D7STbWoc0G5A0S742pvTFSsbVMUucRvzgX0Wpw7lC6xd3a/z20xl/PmWM86GWup7T7nLjllg7S"
			+ "OAT89vfIL39Zu0sTZ5xjifa58h3segPMk9GcjbvvRlpMJKcISTXDNU5zlkW+bixJWZ+22YAmlXlBlTaZniTSIbLqb5z+HBqFtrqWXcLxOuIjCs"
			+ "/TPNqQih/4fpAVVDI5/OWDHvFwfmpekVynntabMWKpxNurtDaBELtUqYK3idcOgNjryyuFmj6cvwKyZ5qHb3xHBpWBvLl5ndghY0GtFAoSap04"
			+ "LdibgvoZWoeshVqDP8JshE6g0PNLsOxM2/fH9KZzp+O2eKtmnJm4R3y//Ai2Dy9uNOERm9/XCH08VPGftuMZ4Am6UR6kiHGJG67w3NVuWgghp8"
			+ "ydf1zYrv3UbckbVesSCeSS+eSFR0uK9BRWIStNWuqI4l+2ncVVl6dtr4Zr0AVXBXrhEaK8SMgcZztC8D5t7S177glzmHSq1u+g6tD988cE1RlY"
			+ "XdQT2EIsoaIvCh/RYZ4fbq1iEyUfi/6rVGqzZxIzDdc9LskfLDV5cYYxrkx+oenkapQg9xj3VTHXqW+6XpVatle2Y0QLRWVRFclem3igLR2Wz4"
			+ "Tnph3f3+FuXAwhJUkXskOwJRQ5pAVGlS0+UNvSXI71fuQlNkrurbOwZGfOcNlxykOsyZXU77QhyDi2gHdZYJ5eRTFyNs/pR5WDCCAvkGCSqGSI"
			+ "b3DQEHAaCCAuoEggLmMIIC4jCCAt4GCyqGSIb3DQEMCgECoIICpjCCAqIwHAYKKoZIhvcNAQwBAzAOBAhbH5cMFjhdFAICCAAEggKAr5Zn8mro"
			+ "wQYQ71MoTmdv/Kp1QBcHdx9bBbWESwkj12ZBthNkroKgg4OSj3shNbuPMvQXvYJQrqCSMTuTFKSqNhJkNljygtYu9mf2ag6zvmfj486Ku/BKOo"
			+ "qW1+EXeOEshQ5+hOj72VLr68WGL8QDRaRd/B9TNpMLetKdjf318xHH/jofYiDb8T0vZg+hMXn9zjoSTqp5+lgu8gcDPATbR8mZ2TzdwX+dA3dU"
			+ "mqCU17y30xwUDWPKSN9tBxF0ekjfH7XJtu6BYcULjUTZwZHYVIznsCHqApE8IsmKleqIlWjdYo8YUQAedGm56msren0zCll8udkor0YHuFANVl"
			+ "MtFbg/PDIWRnrX6Uk+ZlpFA2sP59FLJpEgtEAUKY1STOcMBoulSBV37tmmevIe4A61wGXrfo8OYKxugRwZduaj4tc6lbE+DteXk25XqnxsB4ih"
			+ "57F2p/6vA5nbpv4ZgPGsENCEh3OGjRJt368Pisy/A0+Kmw3lVdHvpFNuwR3CSqbIBqR8vKCQV89icI36PKhkg4pOthlsR+1BWIALbnXJLh8hOI"
			+ "9aM3DfPv/wm8ffBXoSXx9Aa3+6G9nDq29L7NKvba7l8Uena2PAZo5z/GUWm8q4uc33dqcsoOMaJj/ZWzXbuh3+Q5bwwR55YqsjCSj7Sc3C+Xrs"
			+ "LrxucYk9en3tP4CPtQx0msBvoX2NBo75CzxGLWTz9p3OKdwpip8Sope0iRL6wmwiLZOCWV1zFCn1cszUvZWfxaDR10vE5uydrX5qKSWdObmAn6"
			+ "ysN0RCIfk+mfRiAlIlMhf4yaEQy8Wk4HqA+/YQmKhq3fLkZ8WtLfzIyLGlyJFaZ2BfTNtlPy53UjElMCMGCSqGSIb3DQEJFTEWBBQV4j5AhBNB"
			+ "15581A6mlkQPd0iHTTAxMCEwCQYFKw4DAhoFAAQUq71gUU4m5seZqhClZ6GijgBFBQwECARj9RnuGc0cAgIIAA==";

		/// <summary>
		/// xUnit builds a new instance for every test, so this setup runs before each test.
		/// </summary>
		public PodpisXadesTests()
		{
			BazaModelu.Ustaw();
		}

		[Fact]
		public void Podpis_certyfikatem_spoza_zaufanych_zapisuje_sie_jako_niepoprawny()
		{
			// The Exportable flag lets the certificate's private key be exported from the loaded
			// object.
			X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(Pfx), "test", X509KeyStorageFlags.Exportable);
			EPackage package = new EPackage();
			package.Data.Add(new EPackage.DataEntry { Id = "Dokument.xml", Name = "Uchwała", Data = Encoding.UTF8.GetBytes("<Dokument/>") });
			// The signing forms object signs with this certificate.
			XadesEPackageForms forms = new XadesEPackageForms { Certificate = cert };
			// This signs only the first data entry. The verify call then sets Valid on the
			// signatures found in the package.
			forms.SignBestiaDataEntry256(package.Data[0]);
			forms.VerifyBestiaSignatures(package);
			Assert.True(package.Data[0].Signatures[0].Valid);

			Guid plan = Guid.NewGuid();
			// The plan ID is a new GUID with no plan row inserted for it, and the save is still
			// expected to succeed.
			PodpisXades podpis = new PodpisXades(package.Data[0].Signatures[0], Guid.Empty, plan, DateTime.Now);
			Assert.True(podpis.ZapiszDane());

			// Loading by the saved ID must find the row, which IsNew being false confirms.
			PodpisXades odczytany = new PodpisXades(podpis.ID);
			Assert.False(odczytany.IsNew);
			Assert.Equal(plan, odczytany.PlanID);
			// The short subject is the common name taken from the certificate's subject.
			Assert.Equal("Jan Skarbnik", odczytany.SubjectShort);
			Assert.Equal(cert.SerialNumber, odczytany.CertificateSN);
			// Assert.Equal compares the byte arrays element by element, so the stored signature
			// must match exactly.
			Assert.Equal(package.Data[0].Signatures[0].Data, odczytany.Data);
			// The in-memory check above returned Valid true, but the stored verification status is
			// false, and its text is Niepoprawny.
			Assert.False(odczytany.Poprawny);
			Assert.Equal("Niepoprawny", odczytany.StatusWeryfikacji);
		}
	}
}
