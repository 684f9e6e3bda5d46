/*
 * Turns each contact-form post into a plain-text email: it reads four posted fields, formats them
 * into a body, and sends it through an SMTP server on the local machine to a fixed site address,
 * with a blind copy and the sender set as reply-to.
 */
using System;
using System.Net.Mail;

public partial class SendEmail : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        var Nombre = Request.Form["name"];
        var Email = Request.Form["email"];
        var telefono = Request.Form["phone"];
        var mensaje = Request.Form["message"];
        SendEmailContact(Nombre, Email, telefono, mensaje);
    }


    private void SendEmailContact(string name, string email, string phone, string message)
    {
        var subject = "Se ha recibido una nueva consulta de " + email + " desde el sitio web sitio-web.example";

        var body = "";
        body += "Datos del contacto";
        body += "\n\nNombre: " + name;
        body += "\nEmail: " + email;
        body += "\nTelefono: " + phone;
        // The free-text message follows a blank line after the labelled fields.
        body += "\n\n" + message;

        Send(email, subject, body);
    }

    private void Send(string email, string subject, string body)
    {
        using MailMessage correo = new MailMessage();
        correo.From = new MailAddress("contacto@sitio-web.example");
        for (var i = 0; i < email.Split(';').Length; i++)
        {
            correo.ReplyToList.Add(new MailAddress(email.Split(';')[i].Trim()));
        }
        correo.To.Add(new MailAddress("contacto@sitio-web.example"));
        correo.Bcc.Add(new MailAddress("copia@sitio-web.example"));
        correo.Priority = MailPriority.Normal;
        correo.IsBodyHtml = false;
        correo.Subject = subject;
        correo.Body += body;
        using SmtpClient smtp = new SmtpClient();
        smtp.Host = "localhost";
        smtp.Send(correo);
    }
}
